/*
 * Holds one product category: its numeric id, name and description, each defaulting to zero or
 * empty when omitted.
 */
namespace cylevik.database.modelos
{
    public class Categoria
    {
        public int idCategoria;
        public string nombre;
        public string descripcion;

        public Categoria(int idCategoria=0, string nombre = "", string descripcion = "")
        {
            this.idCategoria = idCategoria;
            this.nombre = nombre;
            this.descripcion = descripcion;
        }
    }
}
