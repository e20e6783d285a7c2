/*
 * Holds one product with its id, name, description, decimal unit price, img string, stock count
 * and Categoria; idProducto defaults to 0.
 */
namespace cylevik.database.modelos
{
    public class Producto
    {
        public int idProducto;

        public string nombre;

        public string descripcion;

        /// <summary>
        /// The unit price, parsed from the "precio" column.
        /// </summary>
        public decimal precio;

        public string img;

        public int stock;

        /// <summary>
        /// Null unless given; service.conseguirProductos always attaches one built from the same
        /// joined row.
        /// </summary>
        public Categoria categoria;

        public Producto(int idProducto =0, string nombre = "", string descripcion = "", decimal precio =0, string img = "", int stock=0, Categoria categoria = null)
        {
            this.idProducto = idProducto;
            this.nombre = nombre;
            this.descripcion = descripcion;
            this.precio = precio;
            this.img = img;
            this.stock = stock;
            this.categoria = categoria;
        }


    }
}
