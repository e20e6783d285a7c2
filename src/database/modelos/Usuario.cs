/*
 * Holds the credentials service.iniciarSesion checks; tipo defaults to "empleado", and the class
 * is internal to the assembly.
 */
namespace cylevik.database.modelos
{
    class Usuario
    {
        public string nombreUsuario;
        public string contra;
        public string tipo;

        public Usuario(string nombreUsuario, string contra, string tipo="empleado")
        {
            this.nombreUsuario = nombreUsuario;
            this.contra = contra;
            this.tipo = tipo;
        }
    }
}
