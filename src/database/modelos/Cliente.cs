/*
 * Holds one customer record: an integer id plus name, address and phone fields, all kept as
 * strings so postal code and numbers stay exactly as entered.
 */
namespace cylevik.database.modelos
{
    public class Cliente
    {
        public int idCliente;

        public string nombres;

        public string apellidos;

        public string calle;

        public string colonia;

        public string cp;

        public string no_ext;

        public string no_int;

        public string referencia;

        public string telefono;

        public string telefono_extra;

        /// <summary>
        /// Every argument is optional; the id defaults to -1 and the text fields to empty strings,
        /// and service.conseguirCliente fills all eleven from one reader row.
        /// </summary>
        public Cliente(int idCliente = -1, string nombres = "", string apellidos = "", string calle = "", string colonia = "", string cp = "", string no_ext = "", string no_int = "", string referencia = "", string telefono = "", string telefono_extra = "")
        {
            this.idCliente = idCliente;
            this.nombres = nombres;
            this.apellidos = apellidos;
            this.calle = calle;
            this.colonia = colonia;
            this.cp = cp;
            this.no_ext = no_ext;
            this.no_int = no_int;
            this.referencia = referencia;
            this.telefono = telefono;
            this.telefono_extra = telefono_extra;
        }
    }
}
