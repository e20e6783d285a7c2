namespace cylevik.database.modelos
{
    public class Cuenta
    {
        /// <summary>
        /// -1 means the account has no database id yet.
        /// </summary>
        public int id;

        /// <summary>
        /// Stored as decimal, as the DECIMAL(10,2) column that service.conseguirCuenta reads it from.
        /// </summary>
        public decimal total;
        public string fecha;
        public string estado;
        public string descripcion;

        public Cuenta(decimal total = 0, string fecha = "", string estado = "", string descripcion = "", int id = -1)
        {
            this.id = id;
            this.total = total;
            this.fecha = fecha;
            this.estado = estado;
            this.descripcion = descripcion;
        }
    }
}
