/*
 * Carries a user name, password and account type with an employee key;
 * service.conseguirInicioSesion fills it with an empty password and -1.
 */
namespace cylevik.database.modelos
{
    public class LoginModel
    {
        public string usuario;

        public string contra;
        public string tipo;
        public int fkEmpleado;
        public LoginModel(string usuario, string contra, string tipo, int fkEmpleado = -1)
        {
            this.usuario = usuario;
            this.contra = contra;
            this.tipo = tipo;
            this.fkEmpleado = fkEmpleado;
        }
        
    }
}
