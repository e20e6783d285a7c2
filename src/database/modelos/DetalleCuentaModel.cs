/*
 * Pairs a Producto with a quantity as one line of a Cuenta; idCuenta stays -1 unless given.
 */
namespace cylevik.database.modelos
{
    public class DetalleCuentaModel
    {
        public int idCuenta;
        public Producto producto;
        public int cantidad;

        public DetalleCuentaModel(Producto producto, int cantidad, int idCuenta=-1)
        {
            this.idCuenta = idCuenta;
            this.producto = producto;
            this.cantidad = cantidad;
        }
    }
}
