namespace cylevik.database.modelos
{
    public class ImporteModel
    {
        /// <summary>
        /// -1 while the importe is not stored.
        /// </summary>
        public int idImporte;
        public string tipo;

        /// <summary>
        /// A file name under the Resources folder next to the executable.
        /// </summary>
        public string img;

        public ImporteModel(int idImporte = -1, string tipo = "", string img = "")
        {
            this.idImporte = idImporte;
            this.tipo = tipo;
            this.img = img;
        }
    }
}
