/*
 * Sits between callers and DAO as a set of static methods with no state of their own. Writes and
 * checks that return bool hand their model objects straight to DAO and pass its result back
 * unchanged. Reads take a SQLiteDataReader from DAO, turn each row into a model object, and
 * dispose the reader through using before returning the list, which is empty when the query yields
 * no rows.
 */
using cylevik.database.modelos;
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Text;
using System.Windows.Forms;

namespace cylevik.database
{
    class service
    {
        /// <summary>
        /// Abre una sesión en la base de datos de tipo Usuario
        /// </summary>
        /// <param name="usuario"></param>
        /// <returns>Regresa falso si no se pudo abrir la sesión</returns>
        public static bool iniciarSesion(Usuario usuario)
        {
            // Only the name and password reach DAO; tipo is not passed, and true or false comes
            // from DAO as is.
            return DAO.iniciarSesionDAO(usuario.nombreUsuario, usuario.contra);
        }

        /// <summary>
        /// Returns the first matching row only, as a LoginModel whose password is empty and
        /// fkEmpleado is -1, so neither the stored password nor the employee key leaves this
        /// method; null when no row matches.
        /// </summary>
        public static LoginModel conseguirInicioSesion(string usuario)
        {
            // The reader is disposed on return, so it does not keep the database locked.
            using (System.Data.SQLite.SQLiteDataReader dr = DAO.conseguirInicioSesionDAO(usuario))
            {
                // The loop body returns on its first pass, so it acts as a single-row check.
                while (dr.Read())
                {
                    LoginModel logeado = new LoginModel(dr["usuario"].ToString(), "", dr["tipo"].ToString(), -1);
                    return logeado;
                }

                return null;
            }
        }

        /// <summary>
        /// idEmpleado travels separately from loginModel.fkEmpleado, and DAO receives both.
        /// </summary>
        public static bool crearLogin(LoginModel loginModel, int idEmpleado)
        {
            return DAO.crearLoginDAO(loginModel, idEmpleado);
        }

        /// <summary>
        /// Builds each Producto from one row that also carries its category. idcategoria,
        /// idproducto, precio and stock go through ToString then Parse, so a NULL in any of them
        /// becomes an empty string, Parse throws FormatException, and no list is returned.
        /// </summary>
        public static List<Producto> conseguirProductos()
        {
            List<Producto> productos = new List<Producto>();
            using (System.Data.SQLite.SQLiteDataReader dr = DAO.conseguirProductosDAO())
            {
                while (dr.Read())
                {
                    // The join has two "nombre" and two "descripcion" columns and dr["nombre"] gives the
                    // product's, so the category's own are read by position after Producto's seven.
                    Categoria cat = new Categoria(int.Parse(dr["idcategoria"].ToString()), dr[8].ToString(), dr[9].ToString());
                    Producto prod = new Producto(int.Parse(dr["idproducto"].ToString()), dr["nombre"].ToString(), dr["descripcion"].ToString(), decimal.Parse(dr["precio"].ToString()), dr["img"].ToString(), int.Parse(dr["stock"].ToString()), cat);
                    productos.Add(prod);
                }
            }

            return productos;
        }
        
        public static bool insertarProducto(Producto producto)
        {
            return DAO.insertarProductoDAO(producto);
        }

        public static bool insertarCategoria(Categoria categoria)
        {
            return DAO.insertarCategoriaDAO(categoria);
        }

        public static bool insertarCliente(Cliente cliente)
        {
            return DAO.insertarClienteDAO(cliente);
        }

        public static bool eliminarCliente(Cliente cliente)
        {
            return DAO.eliminarClienteDAO(cliente);
        }

        /// <summary>
        /// Rows come back in the order the reader yields them; NULL text columns become empty
        /// strings through DBNull.ToString.
        /// </summary>
        public static List<Cliente> conseguirCliente()
        {
            List<Cliente> lista = new List<Cliente>();
            using (System.Data.SQLite.SQLiteDataReader dr = DAO.conseguirClientesDAO())
            {
                while (dr.Read())
                {
                    // SQLite returns the id as Int64, so it is converted rather than unboxed.
                    Cliente current = new Cliente(Convert.ToInt32(dr["idCliente"]), dr["nombres"].ToString(), dr["apellidos"].ToString(), dr["calle"].ToString(), dr["colonia"].ToString(), dr["cp"].ToString(), dr["no_ext"].ToString(), dr["no_int"].ToString(), dr["referencia"].ToString(), dr["telefono"].ToString(), dr["telefono_extra"].ToString());
                    lista.Add(current);
                }
            }

            return lista;
        }

        public static bool insertarEmpleado(Empleado empleado)
        {
            return DAO.insertarEmpleadoDAO(empleado);
        }

        /// <summary>
        /// Mixes positional and named reads: column 0 must be the employee id and column 14 the
        /// login key, while the rest are looked up by name.
        /// </summary>
        public static List<Empleado> conseguirEmpleados()
        {
            List<Empleado> lista = new List<Empleado>();
            using (var dr = DAO.conseguirEmpleadosDAO())
            {
                while (dr.Read())
                {
                    // -1 means the employee has no login; it is kept when column 14 is NULL or
                    // cannot be read.
                    int fkLogin = -1;
                    try
                    {
                        // Column 14 (fk_idLogin) is read by position, so the query's column order
                        // must keep the login key at that index.
                        // Throws OverflowException above Int32.MaxValue, which the catch below
                        // also turns into -1.
                        fkLogin = Convert.ToInt32(dr.GetInt64(14));
                    }
                    catch (Exception)
                    {
                    }

                    // Column 0 is not wrapped in try like column 14, so any exception reading the
                    // id aborts the whole list.
                    Empleado current = new Empleado(Convert.ToInt32(dr.GetInt64(0)), dr["nombre"].ToString(), dr["apellidos"].ToString(), dr["calle"].ToString(), dr["fecha_contratacion"].ToString(), dr["estado"].ToString(), dr["colonia"].ToString(), dr["cp"].ToString(), dr["no_ext"].ToString(), dr["no_int"].ToString(), dr["referencia"].ToString(), dr["fecha_nac"].ToString(), dr["telefono"].ToString(), dr["img"].ToString(), fkLogin);
                    lista.Add(current);
                }
                // Returning inside using still disposes the reader after the list is handed back.
                return lista;
            }            
        }

        /// <summary>
        /// The whole list goes to DAO in one call, and one bool covers all of it.
        /// </summary>
        public static bool aumentarStock(List<Producto> stockNuevo)
        {
            return DAO.aumentarStockDAO(stockNuevo);
        }

        public static bool eliminarEmpleado(Empleado empleado)
        {
            return DAO.eliminarEmpleadoDAO(empleado);
        }

        public static bool actualizarEmpleado(Empleado empleado)
        {
            return DAO.actualizarEmpleadoDAO(empleado);
        }

        public static bool verificarExistenciaLogin(LoginModel loginModel)
        {
            return DAO.verificarExistenciaLoginDAO(loginModel);
        }

        public static bool eliminarLogin(Empleado empleado)
        {
            return DAO.eliminarLoginDAO(empleado);
        }

        /// <summary>
        /// The new password travels beside the Empleado rather than inside it.
        /// </summary>
        public static bool modificarContra(Empleado empleado, string contra)
        {
            return DAO.modificarContraDAO(empleado, contra);
        }

        /// <summary>
        /// Columns are read by position in Merma constructor order: 0 id, 1 fecha, 2 responsable, 3
        /// razon. GetString expects text, so columns 1 to 3 must hold strings.
        /// </summary>
        public static List<Merma> conseguirMerma()
        {
            List<Merma> lista = new List<Merma>();
            using (System.Data.SQLite.SQLiteDataReader dr = DAO.conseguirMermaDAO())
            {
                while (dr.Read())
                {
                    Merma merma = new Merma(dr.GetInt64(0), dr.GetString(1), dr.GetString(2), dr.GetString(3));
                    lista.Add(merma);
                }
            }
            return lista;
        }

        /// <summary>
        /// Same positional pattern: column 0 is narrowed from Int64 to int, which throws
        /// OverflowException past Int32 range, and columns 1 and 2 are read as strings, in
        /// ImporteModel constructor order.
        /// </summary>
        public static List<ImporteModel> conseguirImportes()
        {
            List<ImporteModel> lista = new List<ImporteModel>();
            using (System.Data.SQLite.SQLiteDataReader dr = DAO.conseguirImportesDAO())
            {
                while (dr.Read())
                {
                    ImporteModel importe = new ImporteModel(Convert.ToInt32(dr.GetInt64(0)), dr.GetString(1), dr.GetString(2));
                    lista.Add(importe);
                }
            }
            return lista;
        }

        public static bool eliminarImporte(ImporteModel importe)
        {
            return DAO.eliminarImporteDAO(importe);
        }

        public static bool actualizarImporte(ImporteModel importe)
        {
            return DAO.actualizarImporteDAO(importe);
        }

        /// <summary>
        /// The header and its detail lines go to DAO together, so one bool reports on the sale as a
        /// whole.
        /// </summary>
        public static bool crearVenta(VentaModel venta, List<DetalleVentaModel> detalleVentas)
        {
            return DAO.crearVentaDAO(venta, detalleVentas);
        }
        public static bool insertarMerma(Merma merma)
        {
            return DAO.insertarMermaDAO(merma);
        }

        public static bool eliminarMerma(Merma merma)
        {
            return DAO.eliminarMermaDAO(merma);
        }

        public static bool actualizarMerma(Merma merma)
        {
            return DAO.actualizarMermaDAO(merma);
        }

        /// <summary>
        /// As with crearVenta, the account and its detail lines are handed over in a single call
        /// with a single result.
        /// </summary>
        public static bool crearCuenta(Cuenta cuenta, List<DetalleCuentaModel> detalleCuentas)
        {
            return DAO.crearCuentaDAO(cuenta, detalleCuentas);
        }

        /// <summary>
        /// fecha, estado and descripcion are read by name, while id and total come from columns 0
        /// and 1, so the query must keep that order.
        /// </summary>
        public static List<Cuenta> conseguirCuenta()
        {
            List<Cuenta> lista = new List<Cuenta>();
            using (System.Data.SQLite.SQLiteDataReader dr = DAO.conseguirCuentaDAO())
            {
                while (dr.Read())
                {
                    // A NULL fecha, estado or descripcion becomes an empty string here instead of
                    // throwing.
                    string fecha = dr["fecha"].ToString();
                    string estado = dr["estado"].ToString();
                    string descripcion = dr["descripcion"].ToString();

                    // The total is DECIMAL(10,2), so it is read as decimal to keep its cents.
                    // The (int) cast of the id wraps silently past Int32 range.
                    Cuenta cuenta = new Cuenta(dr.GetDecimal(1), fecha, estado, descripcion, (int)dr.GetInt64(0));
                
                    lista.Add(cuenta);
                }
            }
            return lista;
        }
    }
}
