/*
 * Holds one sale's header: id (-1 by default), date as text and a decimal total.
 */
namespace cylevik.database.modelos
{
    public class VentaModel
    {
        public int id;
        public string fecha;
        public decimal total;

        public VentaModel(decimal total=0, int id=-1, string fecha = "")
        {
            this.id = id;
            this.fecha = fecha;
            this.total = total;
        }
    }
}
