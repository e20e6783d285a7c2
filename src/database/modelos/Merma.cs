/*
 * Holds one merma record: a 64-bit id plus date, responsible person and reason, all as text, in
 * column order.
 */
namespace cylevik.database.modelos
{
    public class Merma
    {
        public long idMerma;
        public string fecha;
        public string responsable;
        public string razon;

        public Merma(long idMerma, string fecha, string responsable, string razon)
        {
            this.idMerma = idMerma;
            this.fecha = fecha;
            this.responsable = responsable;
            this.razon = razon;
        }
    }
}
