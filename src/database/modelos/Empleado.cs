/*
 * Holds one employee record with personal, address and hiring fields, an img string and the key of
 * the employee's login. service.conseguirEmpleados builds these from database rows, and
 * CompareEmpleado tells whether two records hold the same text data.
 */
namespace cylevik.database.modelos
{
    public class Empleado
    {
        public int idempleado;

        public string nombre;

        public string apellidos;

        public string calle;

        public string fecha_contratacion;

        public string estado;

        public string colonia;

        public string cp;

        public string no_ext;

        public string no_int;

        public string referencia;

        public string fecha_nac;

        public string telefono;

        public string img;

        /// <summary>
        /// Key of the linked login row; -1, the default, stands for no linked login.
        /// </summary>
        public int fkIdLogin;

        public Empleado(int idempleado = -1, string nombre = "", string apellidos = "", string calle = "", string fecha_contratacion = "", string estado = "", string colonia = "", string cp = "", string no_ext = "", string no_int = "", string referencia = "", string fecha_nac = "", string telefono = "", string img = "", int fkIdLogin = -1)
        {
            this.idempleado = idempleado;
            this.nombre = nombre;
            this.apellidos = apellidos;
            this.calle = calle;
            this.fecha_contratacion = fecha_contratacion;
            this.estado = estado;
            this.colonia = colonia;
            this.cp = cp;
            this.no_ext = no_ext;
            this.no_int = no_int;
            this.referencia = referencia;
            this.fecha_nac = fecha_nac;
            this.telefono = telefono;
            this.img = img;
            this.fkIdLogin = fkIdLogin;
        }
        /// <summary>
        /// Returns true only when all twelve string fields match by value, checked in order and
        /// stopping at the first difference; idempleado, img and fkIdLogin are not compared, so two
        /// records with different ids but the same text count as equal. emp2 must not be null, or
        /// the first field access throws NullReferenceException.
        /// </summary>
        public bool CompareEmpleado(Empleado emp2)
        {
            if (this.nombre != emp2.nombre)
                return false;
            else if (this.apellidos != emp2.apellidos)
                return false;
            else if (this.calle != emp2.calle)
                return false;
            else if (this.fecha_contratacion != emp2.fecha_contratacion)
                return false;
            else if (this.estado != emp2.estado)
                return false;
            else if (this.colonia != emp2.colonia)
                return false;
            else if (this.cp != emp2.cp)
                return false;
            else if (this.no_ext != emp2.no_ext)
                return false;
            else if (this.no_int != emp2.no_int)
                return false;
            else if (this.referencia != emp2.referencia)
                return false;
            else if (this.fecha_nac != emp2.fecha_nac)
                return false;
            else if (this.telefono != emp2.telefono)
                return false;

            else
                return true;
        }

    }
}
