/*
 * Pairs a quantity with a Producto as one line of a sale handed to service.crearVenta; id defaults
 * to -1.
 */
namespace cylevik.database.modelos
{
    public class DetalleVentaModel
    {
        public int id;
        public int cantidad;
        public Producto producto;

        public DetalleVentaModel(int cantidad, Producto producto, int id = -1)
        {
            this.cantidad = cantidad;
            this.producto = producto;
            this.id = id;
        }
    }
}
