/*
 * Static data-access routines for a local SQLite store, with errors reported to the user in
 * Windows Forms message boxes. Each database method builds a new Conexion, asks it for a
 * connection, opens it and runs parameterized SQL. It catches SQLiteException and returns false
 * (or null for readers) instead of letting it propagate. Write methods keep the connection in a
 * using block, so it closes when they return. Read methods hand back a live SQLiteDataReader
 * opened with CommandBehavior.CloseConnection, so the caller must read and dispose it to release
 * the connection. Writes that touch several rows or tables run inside one transaction, and crearDB
 * rebuilds the whole schema when login finds a table missing.
 */
using cylevik.database.modelos;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
namespace cylevik.database
{
    /// <summary>
    /// Holds no fields, so its methods share no state and can be called in any order once crearDB
    /// has built the tables they query.
    /// </summary>
    class DAO
    {
        /// <summary>
        /// Returns true only when the first Login row whose usuario matches has a contra equal to
        /// the given text. Every false result is also announced to the user with a message box.
        /// </summary>
        public static bool iniciarSesionDAO(string usuario, string contra)
        {
          
            // Created outside the try, so only exceptions raised after this point reach the
            // SQLiteException handler below.
            Conexion conexion = new Conexion();
            try
            {
                using (SQLiteConnection conectarBD = conexion.get_connection())
                {
                    conectarBD.Open();
                    // The username travels as a parameter, so its text is matched literally
                    // against the usuario column.
                    string sql = "SELECT usuario, contra FROM Login WHERE usuario = @param0";
                    SQLiteCommand comando = new SQLiteCommand(sql, conectarBD);
                    comando.Parameters.AddWithValue("@param0", usuario);
                    SQLiteDataReader reader = comando.ExecuteReader();
                    // An unknown user and a wrong password give the same message and the same
                    // false result.
                    if (reader.HasRows) {
                        // Both branches return, so only the first row read is ever compared. If
                        // two rows share a usuario, only whichever one SQLite returns first
                        // decides the outcome.
                        while (reader.Read())
                        {
                            // The column value comes back as an object, and Equals compares it
                            // with the given string. A stored TEXT value matches only when every
                            // character is the same, so "Admin" and "admin" differ.
                            if (reader["contra"].Equals(contra))
                            {
                                // The reader is closed before the early return; the using block
                                // then disposes the connection a second time, which has no further
                                // effect.
                                reader.Close();
                                conectarBD.Close();
                                return true;
                            }
                            else
                            {
                                MessageBox.Show("Usuario o contraseña incorrectos");
                                reader.Close();
                                conectarBD.Close();
                                return false;
                            }

                        }
                        // Reached only if HasRows reported rows but Read produced none.
                        MessageBox.Show("Usuario o contraseña incorrectos");
                        conectarBD.Close();
                        return false;
                    }
                    else {
                        MessageBox.Show("Usuario o contraseña incorrectos");
                        conectarBD.Close();
                        return false;
                    }
                   
                }
            }
            catch (SQLiteException ex)
            {
                // The missing-table case is detected by the error text alone. crearDB then drops
                // and recreates every table, so the user must retry the login against the freshly
                // seeded data.
                if (ex.Message.Contains("no such table"))
                {
                    crearDB();
                    MessageBox.Show("La base de datos fue creada vuelva a intentar");
                    return false;
                }
                // Any other SQLite failure, such as a locked or unreadable file, is shown raw and
                // counts as a failed login.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns an open reader over the usuario and tipo columns for the given user. The caller
        /// learns the account type by reading it, and must dispose the reader so the connection
        /// closes. On a SQLite error the method returns null after showing the message.
        /// </summary>
        public static SQLiteDataReader conseguirInicioSesionDAO(string usuario)
        {
            SQLiteDataReader reader = null;
            Conexion conexion = new Conexion();
            try
            {
                // Deliberately outside a using block: disposing the connection here would close it
                // before the caller could read the returned reader.
                SQLiteConnection conectarBD = conexion.get_connection();
                conectarBD.Open();
                string sql = "SELECT usuario, tipo FROM Login WHERE usuario = @param0";
                SQLiteCommand comando = new SQLiteCommand(sql, conectarBD);
                comando.Parameters.AddWithValue("@param0", usuario);
                // CommandBehavior.CloseConnection ties the connection's lifetime to the reader, so
                // closing the reader is what closes the connection.
                reader = comando.ExecuteReader(CommandBehavior.CloseConnection);

                return reader;
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                // Still null here, because ExecuteReader is the last call that can throw before
                // the assignment.
                return reader;
            }
        }
        /// <summary>
        /// Despite its name, this returns true when no Login row has this usuario, meaning the name
        /// is free. It returns false when the name is already taken, and also on any SQLite error,
        /// so callers treat a failed lookup as a name that cannot be used.
        /// </summary>
        public static bool verificarExistenciaLoginDAO(LoginModel loginModel)
        {
            SQLiteDataReader reader = null;
            Conexion conexion = new Conexion();
            try
            {
                using (SQLiteConnection conectarBD = conexion.get_connection())
                {
                    conectarBD.Open();
                    // Only the existence of a row matters; the selected columns are never read.
                    string sql = "SELECT * FROM Login WHERE usuario = @usuario";
                    SQLiteCommand comando = new SQLiteCommand(sql, conectarBD);
                    comando.Parameters.AddWithValue("@usuario", loginModel.usuario);
                    // The inner using disposes the reader before the outer one closes the
                    // connection, on both return paths.
                    using (reader = comando.ExecuteReader())
                    {
                        // One row is enough: with username "ana" already stored, Read succeeds and
                        // the name is reported as taken.
                        if (reader.Read())
                        {

                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Creates a login and links it to an existing employee. The insert, the id lookup and the
        /// employee update share one transaction, so either all three persist or none do. Returns
        /// true after commit, and false (after a rollback and message) on a SQLite error.
        /// </summary>
        public static bool crearLoginDAO(LoginModel login, int idempleado)
        {
            Conexion conexion = new Conexion();
            try
            {
                using (SQLiteConnection conectarBD = conexion.get_connection())
                {
                    conectarBD.Open();
                    using (SQLiteTransaction transaction = conectarBD.BeginTransaction())
                    {
                        try
                        {
                            // The tipo, usuario and contra values are stored exactly as the model
                            // holds them.
                            string sqlLogin = "INSERT INTO Login (tipo, usuario, contra) VALUES(@tipo, @usuario, @contra);";
                            string sqlEmpleado = "UPDATE Empleado SET fk_idLogin = @fklogin WHERE idempleado = @idempleado";

                            // Reads back the id of the row just inserted. The table uses
                            // AUTOINCREMENT, so the new row carries the largest idlogin: with ids
                            // 1 to 4 present, the insert gets 5 and this query returns 5.
                            string sqlFKLogin = "SELECT idlogin FROM Login ORDER BY idlogin DESC LIMIT 1";
                            SQLiteCommand commandLogin = new SQLiteCommand(sqlLogin, conectarBD);
                            commandLogin.Parameters.AddWithValue("@tipo", login.tipo);
                            commandLogin.Parameters.AddWithValue("@usuario", login.usuario);
                            commandLogin.Parameters.AddWithValue("@contra", login.contra);
                            commandLogin.ExecuteNonQuery();


                            SQLiteCommand FKloginCommand = new SQLiteCommand(sqlFKLogin, conectarBD);
                            SQLiteDataReader sqlFKLoginReader = FKloginCommand.ExecuteReader();
                            // -1 is only a starting value. After a successful insert the table has
                            // at least one row, so the loop below always replaces it.
                            long FKLogin = -1;
                            // The query has LIMIT 1, so this loop runs at most once.
                            while (sqlFKLoginReader.Read())
                            {
                                FKLogin = sqlFKLoginReader.GetInt64(0);
                            }
                            SQLiteCommand commandEmpleado = new SQLiteCommand(sqlEmpleado, conectarBD);
                            // Links the employee to the new login. Continuing the example, the
                            // employee row gets fk_idLogin = 5.
                            commandEmpleado.Parameters.AddWithValue("@fklogin", FKLogin);
                            commandEmpleado.Parameters.AddWithValue("@idempleado", idempleado);
                            // If idempleado matches no row, the update changes nothing and throws
                            // nothing. The new login is still committed and the method still
                            // returns true.
                            commandEmpleado.ExecuteNonQuery();
                            // Confirma la transacción
                            transaction.Commit();

                            return true;
                        }
                        catch (SQLiteException ex)
                        {

                            // Si hay algún error, revierte la transacción
                            transaction.Rollback();
                            // Shown after the rollback, so the database is back to its prior state
                            // before the user sees the error.
                            MessageBox.Show(ex.Message);

                            return false;
                        }
                    }
                }
            }
            catch (SQLiteException ex)
            {
                // Catches failures from Open or BeginTransaction, which happen before any
                // transaction exists to roll back.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Detaches and deletes an employee's login in one transaction. It uses the fkIdLogin
        /// already held in the model, so that value must be current. Returns true whenever no
        /// SQLite error occurs, even if no rows matched.
        /// </summary>
        public static bool eliminarLoginDAO(Empleado empleado)
        {
            Conexion conexion = new Conexion();
            try
            {
                using (SQLiteConnection conectarBD = conexion.get_connection())
                {
                    conectarBD.Open();
                    using (SQLiteTransaction transaction = conectarBD.BeginTransaction())
                    {
                        try
                        {
                            // Desvincular el login del empleado y borrarlo
                            string sqlEmpleado = "UPDATE Empleado SET fk_idLogin = -1 WHERE idempleado = @idempleado";
                            // -1 in fk_idLogin is the value this class writes to mean that an
                            // employee has no login.
                            string sqlLogin = "DELETE FROM Login WHERE idlogin = @idlogin";
                            SQLiteCommand updateCommandEmpleado = new SQLiteCommand(sqlEmpleado, conectarBD);
                            updateCommandEmpleado.Parameters.AddWithValue("@idempleado", empleado.idempleado);
                            SQLiteCommand deleteCommandLogin = new SQLiteCommand(sqlLogin, conectarBD);
                            deleteCommandLogin.Parameters.AddWithValue("@idlogin", empleado.fkIdLogin);
                            // The employee stops pointing at the login before that login row
                            // disappears, so no Empleado row is left referencing a deleted
                            // idlogin.
                            updateCommandEmpleado.ExecuteNonQuery();
                            deleteCommandLogin.ExecuteNonQuery();
                            transaction.Commit();
                            return true;
                        }
                        catch (SQLiteException ex)
                        {
                            transaction.Rollback();
                            MessageBox.Show(ex.Message);

                            return false;
                        }
                    }
                }
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);

                return false;
            }
        }
        /// <summary>
        /// Overwrites the contra of the login referenced by empleado.fkIdLogin. Returns true
        /// whenever the command runs without a SQLite error. For an employee whose fkIdLogin is -1
        /// no row matches, and the result is still true.
        /// </summary>
        public static bool modificarContraDAO(Empleado empleado, String contra) {
            Conexion conexion = new Conexion();
            try
            {
                using (SQLiteConnection conectarBD = conexion.get_connection())
                {
                    conectarBD.Open();
                    // Only the password column changes; tipo and usuario stay as they were.
                    string sql = "UPDATE Login SET contra = @contra WHERE idlogin = @idlogin";
                    using (SQLiteCommand comando = new SQLiteCommand(sql, conectarBD))
                    {
                        comando.Parameters.AddWithValue("@contra", contra);
                        comando.Parameters.AddWithValue("@idlogin", empleado.fkIdLogin);
                        comando.ExecuteNonQuery();
                        return true;
                    }
                }

            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Inserts one employee with all fourteen columns, including the login link, in the order
        /// listed in the SQL. Columns that crearDB declares NOT NULL reject a NULL value with a
        /// SQLiteException, which ends here as a message and false.
        /// </summary>
        public static bool insertarEmpleadoDAO(Empleado empleado)
        {
            Conexion conexion = new Conexion();
            try
            {
                using (SQLiteConnection conectarBD = conexion.get_connection())
                {
                    conectarBD.Open();
                    string sql = "INSERT INTO Empleado (nombre, apellidos, calle, fecha_contratacion, estado, colonia, cp, no_ext, no_int, referencia, fecha_nac, telefono,img,fk_idLogin) VALUES (@nombre, @apellidos, @calle, @fecha_contratacion, @estado, @colonia, @cp, @no_ext, @no_int, @referencia, @fecha_nac, @telefono, @img, @fk_idLogin)";
                    using (SQLiteCommand comando = new SQLiteCommand(sql, conectarBD))
                    {
                        comando.Parameters.AddWithValue("@nombre", empleado.nombre);
                        comando.Parameters.AddWithValue("@apellidos", empleado.apellidos);
                        comando.Parameters.AddWithValue("@calle", empleado.calle);
                        comando.Parameters.AddWithValue("@fecha_contratacion", empleado.fecha_contratacion);
                        comando.Parameters.AddWithValue("@estado", empleado.estado);
                        comando.Parameters.AddWithValue("@colonia", empleado.colonia);
                        comando.Parameters.AddWithValue("@cp", empleado.cp);
                        comando.Parameters.AddWithValue("@no_ext", empleado.no_ext);
                        comando.Parameters.AddWithValue("@no_int", empleado.no_int);
                        comando.Parameters.AddWithValue("@referencia", empleado.referencia);
                        comando.Parameters.AddWithValue("@fecha_nac", empleado.fecha_nac);
                        comando.Parameters.AddWithValue("@telefono", empleado.telefono);
                        // Unlike products, the employee image value is stored as given, without
                        // being copied into the application folder.
                        comando.Parameters.AddWithValue("@img", empleado.img);
                        // Pass -1 when the employee has no login yet, which matches the value
                        // eliminarLoginDAO writes.
                        comando.Parameters.AddWithValue("@fk_idLogin", empleado.fkIdLogin);
                        int i = comando.ExecuteNonQuery();
                        // An INSERT of one row reports 1 affected row on success, so true means
                        // exactly that row was added.
                        if (i > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns an open reader over every Empleado row and column. Columns come back in the
        /// order crearDB declared them, starting with idempleado. The caller must dispose the
        /// reader to close the connection, and gets null after a SQLite error.
        /// </summary>
        public static SQLiteDataReader conseguirEmpleadosDAO()
        {
            SQLiteDataReader reader = null;
            Conexion conexion = new Conexion();
            try
            {
                SQLiteConnection conectarBD = conexion.get_connection();
                conectarBD.Open();
                string sql = "SELECT * FROM Empleado";
                SQLiteCommand comando = new SQLiteCommand(sql, conectarBD);
                reader = comando.ExecuteReader(CommandBehavior.CloseConnection);
                return reader;
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                return reader;
            }
        }
        /// <summary>
        /// Rewrites the twelve descriptive fields of one employee found by idempleado. img and
        /// fk_idLogin are not in the SET list, so the photo and the login link keep their stored
        /// values. Returns false when no row has that id.
        /// </summary>
        public static bool actualizarEmpleadoDAO(Empleado empleado)
        {
            Conexion conexion = new Conexion();
            try
            {
                using (SQLiteConnection conectarBD = conexion.get_connection())
                {
                    conectarBD.Open();
                    string sql = "UPDATE Empleado SET nombre = @nombre, apellidos = @apellidos, calle = @calle, fecha_contratacion = @fecha_contratacion, estado = @estado, colonia = @colonia, cp = @cp, no_ext = @no_ext, no_int = @no_int, referencia = @referencia, fecha_nac = @fecha_nac, telefono = @telefono WHERE idempleado = @idempleado;";
                    using (SQLiteCommand comando = new SQLiteCommand(sql, conectarBD))
                    {
                        comando.Parameters.AddWithValue("@nombre", empleado.nombre);
                        comando.Parameters.AddWithValue("@apellidos", empleado.apellidos);
                        comando.Parameters.AddWithValue("@calle", empleado.calle);
                        comando.Parameters.AddWithValue("@fecha_contratacion", empleado.fecha_contratacion);
                        comando.Parameters.AddWithValue("@estado", empleado.estado);
                        comando.Parameters.AddWithValue("@colonia", empleado.colonia);
                        comando.Parameters.AddWithValue("@cp", empleado.cp);
                        comando.Parameters.AddWithValue("@no_ext", empleado.no_ext);
                        comando.Parameters.AddWithValue("@no_int", empleado.no_int);
                        comando.Parameters.AddWithValue("@referencia", empleado.referencia);
                        comando.Parameters.AddWithValue("@fecha_nac", empleado.fecha_nac);
                        comando.Parameters.AddWithValue("@telefono", empleado.telefono);
                        comando.Parameters.AddWithValue("@idempleado", empleado.idempleado);
                        int i = comando.ExecuteNonQuery();
                        if (i > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Deletes an employee and that employee's login in one transaction, so neither row
        /// disappears without the other. If fkIdLogin is -1 (after eliminarLoginDAO), the login
        /// delete matches nothing and does not fail, so the method still commits and returns true.
        /// </summary>
        public static bool eliminarEmpleadoDAO(Empleado empleado)
        {
            Conexion conexion = new Conexion();
            try
            {
                using (SQLiteConnection conectarBD = conexion.get_connection())
                {
                    conectarBD.Open();
                    using (SQLiteTransaction transaction = conectarBD.BeginTransaction())
                    {
                        try
                        {
                            // Borrar al empleado de la base de datos 
                            string sqlEmpleado = "DELETE FROM Empleado WHERE idempleado = @idempleado";
                            // Removes the login by the id carried in the model rather than by
                            // querying the database, so the model must hold the current fkIdLogin.
                            string sqlLogin = "DELETE FROM Login WHERE idlogin = @idlogin";
                            SQLiteCommand deleteCommandEmpleado = new SQLiteCommand(sqlEmpleado, conectarBD);
                            deleteCommandEmpleado.Parameters.AddWithValue("@idempleado", empleado.idempleado);
                            SQLiteCommand deleteCommandLogin = new SQLiteCommand(sqlLogin, conectarBD);
                            deleteCommandLogin.Parameters.AddWithValue("@idlogin", empleado.fkIdLogin);
                            // The Empleado row that references the login goes first. The Login
                            // delete then removes a row that nothing in Empleado points to any
                            // more.
                            deleteCommandEmpleado.ExecuteNonQuery();
                            deleteCommandLogin.ExecuteNonQuery();
                            transaction.Commit();
                            return true;
                        }
                        catch (SQLiteException ex)
                        {
                            transaction.Rollback();
                            MessageBox.Show(ex.Message);

                            return false;
                        }
                    }
                }
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);

                return false;
            }
        }
        /// <summary>
        /// Returns an open reader over products joined to their categories; the caller must dispose
        /// it to close the connection. Because this is an inner join, a product whose
        /// fk_idcategoria matches no Categoria row is left out of the result.
        /// </summary>
        public static SQLiteDataReader conseguirProductosDAO()
        {
            SQLiteDataReader reader = null;
            Conexion conexion = new Conexion();
            try
            {
                SQLiteConnection conectarBD = conexion.get_connection();
                conectarBD.Open();
                // Both tables contribute columns named nombre and descripcion, so each result row
                // holds two of each. Callers must pick them by ordinal or be aware which one a
                // lookup by name returns.
                string sqlProducto = "SELECT * FROM Producto INNER JOIN Categoria ON Producto.fk_idcategoria = Categoria.idcategoria";
                SQLiteCommand comando = new SQLiteCommand(sqlProducto, conectarBD);
                reader = comando.ExecuteReader(CommandBehavior.CloseConnection);
                return reader;
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                return reader;
            }
        }
        /// <summary>
        /// Inserts a product and returns true when the row is added. When the model carries an
        /// image path, that file is copied into the application's image folder first. producto.img
        /// is then replaced with the copy's path, so the caller's object holds the stored path
        /// afterwards.
        /// </summary>
        public static bool insertarProductoDAO(Producto producto)
        {
            Conexion conexion = new Conexion();
            try
            {
                using (SQLiteConnection conectarBD = conexion.get_connection())
                {
                    conectarBD.Open();
                    string sql = "INSERT INTO Producto (nombre, descripcion, precio,img, stock, fk_idcategoria) VALUES (@nombre, @descripcion, @precio,@img , @stock, @idcategoria)";
                    // An empty path skips the copy and stores "", which satisfies the NOT NULL img
                    // column. A null img makes this Equals call throw before any SQL runs, and
                    // that exception is not a SQLiteException, so it is not caught here.
                    if (!producto.img.Equals(""))
                    {
                        // The copy is made before the INSERT runs, so an insert that later fails
                        // leaves the copied file in the folder. File errors from the copy are also
                        // not caught by the handler below.
                        producto.img = guardarImg(producto.img);
                    }
                    using (SQLiteCommand comando = new SQLiteCommand(sql, conectarBD))
                    {
                        comando.Parameters.AddWithValue("@nombre", producto.nombre);
                        comando.Parameters.AddWithValue("@descripcion", producto.descripcion);
                        comando.Parameters.AddWithValue("@precio", producto.precio);
                        comando.Parameters.AddWithValue("@img", producto.img);
                        comando.Parameters.AddWithValue("@stock", producto.stock);
                        // Only the category's id is written; the category's other fields are not
                        // stored on the product row.
                        comando.Parameters.AddWithValue("@idcategoria", producto.categoria.idCategoria);
                        int i = comando.ExecuteNonQuery();
                        if (i > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Deletes one product by id and returns true only if a row was removed. Rows in
        /// detalle_venta or detalle_cuenta that mention the product, and its copied image file, are
        /// left untouched.
        /// </summary>
        public static bool eliminarProductoDAO(Producto producto)
        {
            Conexion conexion = new Conexion();
            try
            {

                using (SQLiteConnection conectarBD = conexion.get_connection())
                {
                    conectarBD.Open();
                    string sql = "DELETE FROM Producto WHERE idproducto = @idproducto";
                    using (SQLiteCommand dbCommand = new SQLiteCommand(sql, conectarBD))
                    {
                        dbCommand.Parameters.AddWithValue("@idproducto", producto.idProducto);
                        int i = dbCommand.ExecuteNonQuery();
                        if (i > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }

                }

            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Adds quantities to existing stock inside one transaction, so either every listed product
        /// is updated or none is. Each item's stock field is an increment, not a new total. An
        /// empty list commits nothing and returns true.
        /// </summary>
        public static bool aumentarStockDAO(List<Producto> stockNuevo)
        {
            Conexion conexion = new Conexion();
            try
            {

                using (SQLiteConnection conectarBD = conexion.get_connection())
                {
                    conectarBD.Open();
                    using (SQLiteTransaction transaction = conectarBD.BeginTransaction())
                    {
                        try
                        {
                            foreach (var item in stockNuevo)
                            {
                                string sqlUpdate = "UPDATE Producto SET stock = @stock WHERE idproducto = @idproducto;";

                                //obtenes la cantidad actual
                                string sql = "SELECT stock FROM Producto WHERE idproducto = @idproducto";
                                SQLiteCommand command = new SQLiteCommand(sql, conectarBD);
                                command.Parameters.AddWithValue("@idproducto", item.idProducto);
                                SQLiteDataReader sqlDataReader = command.ExecuteReader();
                                // Stays -1 when no product has this id. The update below then
                                // matches no row, so an unknown id changes nothing.
                                int cantidadActual = -1;
                                while (sqlDataReader.Read())
                                {
                                    // idproducto is the primary key, so at most one row is read.
                                    // The value is parsed from its text form into an int.
                                    cantidadActual = int.Parse(sqlDataReader["stock"].ToString());
                                }
                                SQLiteCommand dbCommand = new SQLiteCommand(sqlUpdate, conectarBD);
                                dbCommand.Parameters.AddWithValue("@idproducto", item.idProducto);
                                // Worked example: stored stock 10 and item.stock 5 write 15.
                                // Listing the same product twice adds both amounts, because the
                                // second read sees the first update.
                                dbCommand.Parameters.AddWithValue("@stock", cantidadActual + item.stock);
                                dbCommand.ExecuteNonQuery();
                            }
                            transaction.Commit();

                            return true;
                        }
                        catch (SQLiteException ex)
                        {

                            // Undoes every update made so far in this call, including those for
                            // earlier items in the list.
                            transaction.Rollback();
                            MessageBox.Show(ex.Message);
                            return false;
                        }
                    }


                }

            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Inserts one category from its name and description; returns true when the row is added.
        /// </summary>
        public static bool insertarCategoriaDAO(Categoria categoria)
        {
            Conexion conexion = new Conexion();
            try
            {
                using (SQLiteConnection conectarBD = conexion.get_connection())
                {
                    conectarBD.Open();
                    // idcategoria is left to AUTOINCREMENT, so the new id is not returned to the
                    // caller.
                    string sql = "INSERT INTO Categoria (nombre, descripcion) VALUES (@nombre, @descripcion)";
                    using (SQLiteCommand comando = new SQLiteCommand(sql, conectarBD))
                    {
                        comando.Parameters.AddWithValue("@nombre", categoria.nombre);
                        comando.Parameters.AddWithValue("@descripcion", categoria.descripcion);
                        int i = comando.ExecuteNonQuery();
                        if (i > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Inserts one client and returns true when the row is added. crearDB declares all ten of
        /// these columns NOT NULL, including no_int and telefono_extra, so optional fields must be
        /// sent as empty strings rather than NULL.
        /// </summary>
        public static bool insertarClienteDAO(Cliente cliente)
        {
            Conexion conexion = new Conexion();
            try
            {
                using (SQLiteConnection conectarBD = conexion.get_connection())
                {
                    conectarBD.Open();
                    string sql = "INSERT INTO Cliente (nombres, apellidos, calle, colonia, cp, no_ext, no_int, referencia, telefono, telefono_extra) VALUES (@nombres, @apellidos, @calle, @colonia, @cp, @no_ext, @no_int, @referencia, @telefono, @telefono_extra)";
                    using (SQLiteCommand comando = new SQLiteCommand(sql, conectarBD))
                    {
                        comando.Parameters.AddWithValue("@nombres", cliente.nombres);
                        comando.Parameters.AddWithValue("@apellidos", cliente.apellidos);
                        comando.Parameters.AddWithValue("@calle", cliente.calle);
                        comando.Parameters.AddWithValue("@colonia", cliente.colonia);
                        comando.Parameters.AddWithValue("@cp", cliente.cp);
                        comando.Parameters.AddWithValue("@no_ext", cliente.no_ext);
                        comando.Parameters.AddWithValue("@no_int", cliente.no_int);
                        comando.Parameters.AddWithValue("@referencia", cliente.referencia);
                        comando.Parameters.AddWithValue("@telefono", cliente.telefono);
                        comando.Parameters.AddWithValue("@telefono_extra", cliente.telefono_extra);
                        int i = comando.ExecuteNonQuery();
                        if (i > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Deletes one client by id and returns true only if a row was removed.
        /// </summary>
        public static bool eliminarClienteDAO(Cliente cliente)
        {
            Conexion conexion = new Conexion();
            try
            {

                using (SQLiteConnection conectarBD = conexion.get_connection())
                {
                    conectarBD.Open();
                    // The schema spells the column idcliente; SQLite matches column names without
                    // regard to case, so idCliente finds it.
                    string sql = "DELETE FROM Cliente WHERE idCliente = @idCliente";
                    using (SQLiteCommand dbCommand = new SQLiteCommand(sql, conectarBD))
                    {
                        dbCommand.Parameters.AddWithValue("@idCliente", cliente.idCliente);
                        int i = dbCommand.ExecuteNonQuery();
                        if (i > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }

                }

            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns an open reader over every Cliente row and column. The caller must dispose it to
        /// close the connection, and gets null after a SQLite error.
        /// </summary>
        public static SQLiteDataReader conseguirClientesDAO()
        {
            SQLiteDataReader reader = null;
            Conexion conexion = new Conexion();
            try
            {
                SQLiteConnection conectarBD = conexion.get_connection();
                conectarBD.Open();
                string sql = "SELECT * FROM Cliente";
                SQLiteCommand comando = new SQLiteCommand(sql, conectarBD);
                reader = comando.ExecuteReader(CommandBehavior.CloseConnection);
                return reader;

            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                return reader;
            }
        }
        /// <summary>
        /// Copies an image into a folder under the application's startup directory and returns the
        /// full path of the copy. The folder is created on first use. The copy's name is a new GUID
        /// plus the original extension, so "C:\fotos\pan.png" becomes
        /// "&lt;startup&gt;\&lt;folder&gt;\&lt;guid&gt;.png". The source file is left in place.
        /// </summary>
        private static string guardarImg(string rutaImagen)
        {
            // The location depends on where the executable runs from, so stored paths point into
            // that installation's folder.
            string carpeta = Path.Combine(Application.StartupPath, "produtos_img");
            if (!Directory.Exists(carpeta))
            {
                // CreateDirectory runs only when the folder is absent, so the first product with
                // an image creates it.
                Directory.CreateDirectory(carpeta);
            }

            // Copiar la imagen a la carpeta
            // Un nombre nuevo por copia, para que otra imagen con el mismo nombre no pise esta
            string nombreArchivo = Guid.NewGuid().ToString() + Path.GetExtension(rutaImagen);
            string rutaDestino = Path.Combine(carpeta, nombreArchivo);
            // The third argument allows overwriting. With a freshly generated name the destination
            // normally does not exist yet.
            File.Copy(rutaImagen, rutaDestino, true);
            // This absolute path is what insertarProductoDAO stores in the img column.
            return rutaDestino;

        }
        /// <summary>
        /// Returns an open reader over every Merma row. The caller must dispose it to close the
        /// connection, and gets null after a SQLite error.
        /// </summary>
        public static SQLiteDataReader conseguirMermaDAO() { 
        Conexion conexion = new Conexion(); 
        SQLiteDataReader reader = null;
            try
            {
                SQLiteConnection conectarBD = conexion.get_connection();
                conectarBD.Open();
                string sql = "SELECT * FROM Merma";
                SQLiteCommand comando = new SQLiteCommand(sql, conectarBD);
                reader = comando.ExecuteReader(CommandBehavior.CloseConnection);
                return reader;
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                return reader;
            }
        }
        /// <summary>
        /// Returns an open reader over every Importe row. The caller must dispose it to close the
        /// connection, and gets null after a SQLite error.
        /// </summary>
        public static SQLiteDataReader conseguirImportesDAO() {
            Conexion conexion = new Conexion();
            SQLiteDataReader reader = null;
            try
            {
                SQLiteConnection conectarBD = conexion.get_connection();
                conectarBD.Open();
                string sql = "SELECT * FROM Importe";
                SQLiteCommand comando = new SQLiteCommand(sql, conectarBD);
                reader = comando.ExecuteReader(CommandBehavior.CloseConnection);
                return reader;
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                return reader;
            }
        }
        /// <summary>
        /// Deletes one Importe row by id and returns true only if a row was removed.
        /// </summary>
        public static bool eliminarImporteDAO(ImporteModel importe) {
            Conexion conexion = new Conexion();
            try
            {
                using (SQLiteConnection conectarBD = conexion.get_connection())
                {
                    conectarBD.Open();

                    string sql = "DELETE FROM Importe WHERE idimporte = @idimporte;";
                    using (SQLiteCommand comando = new SQLiteCommand(sql, conectarBD))
                    {
                        comando.Parameters.AddWithValue("@idimporte", importe.idImporte);
                        int i = comando.ExecuteNonQuery();
                        if (i > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Rewrites tipo and img of one Importe row and returns false when no row has that id. The
        /// image value is stored as given, without the copy that insertarProductoDAO performs.
        /// </summary>
        public static bool actualizarImporteDAO(ImporteModel importe) {
            Conexion conexion = new Conexion();
            try
            {
                using (SQLiteConnection conectarBD = conexion.get_connection())
                {
                    conectarBD.Open();

                    string sql = "UPDATE Importe SET tipo = @tipo, img = @img WHERE idimporte = @idimporte;";
                    using (SQLiteCommand comando = new SQLiteCommand(sql, conectarBD))
                    {
                        comando.Parameters.AddWithValue("@tipo", importe.tipo);
                        comando.Parameters.AddWithValue("@img", importe.img);
                        comando.Parameters.AddWithValue("@idimporte", importe.idImporte);
                        int i = comando.ExecuteNonQuery();
                        if (i > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Inserts one Merma row with the model's date, person and reason as given. These columns
        /// allow NULL, so no field is required by the schema.
        /// </summary>
        public static bool insertarMermaDAO(Merma merma) {
            Conexion conexion = new Conexion();
            try
            {
                using (SQLiteConnection conectarBD = conexion.get_connection())
                {
                    conectarBD.Open();

                    string sql = "INSERT INTO Merma (fecha, responsable, razon) VALUES(@fecha, @responsable, @razon);";
                    using (SQLiteCommand comando = new SQLiteCommand(sql, conectarBD))
                    {
                        comando.Parameters.AddWithValue("@fecha", merma.fecha);
                        comando.Parameters.AddWithValue("@responsable", merma.responsable);
                        comando.Parameters.AddWithValue("@razon", merma.razon);
                        int i = comando.ExecuteNonQuery();
                        if (i > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Records a sale, its line items and the resulting stock changes in one transaction, so a
        /// failure at any step leaves no sale and no stock change behind. The sale total comes from
        /// the model and is not recomputed from the lines. Returns true after commit, and false
        /// after rollback and a message.
        /// </summary>
        public static bool crearVentaDAO(VentaModel venta, List<DetalleVentaModel> detalleVentas)
        {
            Conexion conexion = new Conexion();
            try
            {
                using (SQLiteConnection conectarBD = conexion.get_connection())
                {
                    conectarBD.Open();
                    using (SQLiteTransaction transaction = conectarBD.BeginTransaction())
                    {
                        try
                        {
                            string sqlTablaVenta = "INSERT INTO venta (fecha, total) VALUES(@fecha, @total);";
                            string sqlTablaDetalleVenta = "INSERT INTO detalle_venta (fk_venta, fk_producto, cantidad) VALUES(@idVenta, @idProducto, @cantidada);";
                            // Reads back the id of the sale just inserted. venta uses
                            // AUTOINCREMENT, so the new row has the largest idVenta.
                            string sqlFKVenta = "SELECT idVenta FROM venta ORDER BY idVenta DESC LIMIT 1";

                            //obtener la cantidad actual del producto
                            string sqlCantidadActual = "SELECT stock FROM Producto WHERE idproducto = @idproducto";
                            //actualizar la nueva cantidad toatel
                            string sqlUpdate = "UPDATE Producto SET stock = @stock WHERE idproducto = @idproducto";

                            //insertar a la tabla venta
                            SQLiteCommand commandVenta = new SQLiteCommand(sqlTablaVenta, conectarBD);
                            // The sale date is the current local time turned to text in the
                            // machine's culture format; any date held in the model is not used.
                            commandVenta.Parameters.AddWithValue("@fecha", DateTime.Now.ToString());
                            commandVenta.Parameters.AddWithValue("@total", venta.total);
                            commandVenta.ExecuteNonQuery();

                            //obtener idventa que se acaba de crear
                            SQLiteCommand FKVentaCommand = new SQLiteCommand(sqlFKVenta, conectarBD);
                            SQLiteDataReader sqlFKVentaReader = FKVentaCommand.ExecuteReader();
                            // Replaced by the loop below, since the venta table holds at least the
                            // row just inserted.
                            long idVenta = -1;
                            while (sqlFKVentaReader.Read())
                            {
                                idVenta = sqlFKVentaReader.GetInt64(0);
                            }

                            // Each line inserts a detalle_venta row keyed by (fk_venta,
                            // fk_producto). If the same product appears twice in the list, the
                            // second insert breaks that primary key and the whole sale is rolled
                            // back.
                            foreach (var detalleVenta in detalleVentas)
                            {
                                // Inserta los datos de detalleVenta en la tabla detalle_venta
                                SQLiteCommand detalleVentaCommand = new SQLiteCommand(sqlTablaDetalleVenta, conectarBD);
                                detalleVentaCommand.Parameters.AddWithValue("@idVenta", idVenta);
                                detalleVentaCommand.Parameters.AddWithValue("@idProducto", detalleVenta.producto.idProducto);
                                detalleVentaCommand.Parameters.AddWithValue("@cantidada", detalleVenta.cantidad);
                                detalleVentaCommand.ExecuteNonQuery();
                                //restar stock
                                SQLiteCommand cantidadActualCommand = new SQLiteCommand(sqlCantidadActual, conectarBD);
                                cantidadActualCommand.Parameters.AddWithValue("@idproducto", detalleVenta.producto.idProducto);
                                SQLiteDataReader sqlCantidadReader = cantidadActualCommand.ExecuteReader();
                                // Stays -1 if the product id is unknown. The update then matches
                                // no row, so that line records a detail but changes no stock.
                                int cantidadActual = -1;
                                while (sqlCantidadReader.Read())
                                {
                                    cantidadActual = int.Parse( sqlCantidadReader["stock"].ToString());
                                }
                                SQLiteCommand updateCommand = new SQLiteCommand(sqlUpdate, conectarBD);
                                // Worked example: stock 8 and cantidad 3 write 5. The result is
                                // written as computed, so stock 2 and cantidad 5 store -3.
                                updateCommand.Parameters.AddWithValue("@stock", cantidadActual - detalleVenta.cantidad);
                                updateCommand.Parameters.AddWithValue("@idproducto", detalleVenta.producto.idProducto);
                                updateCommand.ExecuteNonQuery();
                            }

                            // Confirma la transacción
                            transaction.Commit();
                            return true;
                        }
                        catch (SQLiteException ex)
                        {
                            // Si hay algún error, revierte la transacción
                            transaction.Rollback();
                            // Shown after the rollback, so no partial sale remains when the user
                            // sees the error.
                            MessageBox.Show(ex.Message);
                            return false;
                        }
                    }
                }
            }
            catch (SQLiteException ex)
            {
                // Catches failures from Open or BeginTransaction, which happen before any
                // transaction exists.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Deletes one Merma row by id and returns true only if a row was removed.
        /// </summary>
        public static bool eliminarMermaDAO(Merma merma) {
            Conexion conexion = new Conexion();
            try
            {
                using (SQLiteConnection conectarBD = conexion.get_connection())
                {
                    conectarBD.Open();

                    string sql = "DELETE FROM Merma WHERE idmerma = @idmerma;";
                    using (SQLiteCommand comando = new SQLiteCommand(sql, conectarBD))
                    {
                        comando.Parameters.AddWithValue("@idmerma", merma.idMerma);
                        int i = comando.ExecuteNonQuery();
                        if (i > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Rewrites fecha, responsable and razon of one Merma row and returns false when no row has
        /// that id.
        /// </summary>
        public static bool actualizarMermaDAO(Merma merma) {
            Conexion conexion = new Conexion();
            try
            {
                using (SQLiteConnection conectarBD = conexion.get_connection())
                {
                    conectarBD.Open();

                    string sql = "UPDATE Merma SET fecha = @fecha, responsable = @responsable, razon = @razon WHERE idmerma = @idmerma; ";
                    using (SQLiteCommand comando = new SQLiteCommand(sql, conectarBD))
                    {
                        comando.Parameters.AddWithValue("@fecha", merma.fecha);
                        comando.Parameters.AddWithValue("@responsable", merma.responsable);
                        comando.Parameters.AddWithValue("@razon", merma.razon);
                        comando.Parameters.AddWithValue("@idmerma", merma.idMerma);
                        int i = comando.ExecuteNonQuery();
                        if (i > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns an open reader over every cuenta row. The caller must dispose it to close the
        /// connection, and gets null after a SQLite error.
        /// </summary>
        public static SQLiteDataReader conseguirCuentaDAO() {
            Conexion conexion = new Conexion();
            SQLiteDataReader reader = null;
            try
            {
                SQLiteConnection conectarBD = conexion.get_connection();
                conectarBD.Open();

                string sql = "SELECT * FROM cuenta";
                SQLiteCommand comando = new SQLiteCommand(sql, conectarBD);
                 reader = comando.ExecuteReader(CommandBehavior.CloseConnection);
                return reader;
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                return reader;
            }
        }
        /// <summary>
        /// Opens an account with its line items in one transaction. Unlike crearVentaDAO, it does
        /// not touch product stock. Returns true after commit, and false after rollback and a
        /// message.
        /// </summary>
        public static bool crearCuentaDAO(Cuenta cuenta, List<DetalleCuentaModel> detalleCuentas) {
            Conexion conexion = new Conexion();

            try
            {
                using (SQLiteConnection conectarBD = conexion.get_connection())
                {
                    conectarBD.Open();
                    using (SQLiteTransaction transaction = conectarBD.BeginTransaction())
                    {
                        try
                        {
                            // estado is fixed to 'ACTIVO' in the SQL text, so every new account
                            // starts active whatever the model holds. fecha is the current local
                            // time as culture-formatted text.
                            string sqlTablaCuenta = "INSERT INTO cuenta (total, fecha, estado, descripcion) VALUES(@total, @fecha, 'ACTIVO', @descripcion);";
                            string sqlTablaDetalleCuenta = "INSERT INTO detalle_cuenta (fk_cuenta, fk_producto, cantidad) VALUES(@fk_cuenta, @fk_producto, @cantidad);";
                            // Reads back the id of the account just inserted, relying on
                            // AUTOINCREMENT to give it the largest idCuenta.
                            string sqlFKCuenta = "SELECT idCuenta FROM cuenta ORDER BY idCuenta DESC LIMIT 1";

                            //insertar a la tabla cuenta
                            SQLiteCommand commandCuenta = new SQLiteCommand(sqlTablaCuenta, conectarBD);
                            commandCuenta.Parameters.AddWithValue("@fecha", DateTime.Now.ToString());
                            commandCuenta.Parameters.AddWithValue("@total", cuenta.total);
                            commandCuenta.Parameters.AddWithValue("@descripcion", cuenta.descripcion);
                            commandCuenta.ExecuteNonQuery();

                            //obtener la idCuenta que se acaba de crear
                            SQLiteCommand FKCuentaCommand = new SQLiteCommand(sqlFKCuenta, conectarBD);
                            SQLiteDataReader sqlFKCuentaReader = FKCuentaCommand.ExecuteReader();
                            long idCuenta = -1;
                            while (sqlFKCuentaReader.Read())
                            {
                                idCuenta = sqlFKCuentaReader.GetInt64(0);
                            }

                            // Each line is keyed by (fk_cuenta, fk_producto), so a product listed
                            // twice breaks the primary key and rolls back the whole account.
                            foreach (var detalleCuenta in detalleCuentas)
                            {
                                // Inserta los datos de detalleCuenta en la tabla detalle_cuenta
                                SQLiteCommand detalleCuentaCommand = new SQLiteCommand(sqlTablaDetalleCuenta, conectarBD);
                                detalleCuentaCommand.Parameters.AddWithValue("@fk_cuenta", idCuenta);
                                detalleCuentaCommand.Parameters.AddWithValue("@fk_producto", detalleCuenta.producto.idProducto);
                                detalleCuentaCommand.Parameters.AddWithValue("@cantidad", detalleCuenta.cantidad);
                                detalleCuentaCommand.ExecuteNonQuery();
                            }
                            // Confirma la transacción
                            transaction.Commit();

                            return true;
                        }
                        catch (SQLiteException ex)
                        {

                            // Si hay algún error, revierte la transacción
                            transaction.Rollback();
                            // Shown after the rollback, so no partial account remains when the
                            // user sees the error.
                            MessageBox.Show(ex.Message);
                            return false;
                        }
                    }
                }
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Rebuilds the schema from scratch: drops eleven tables, recreates them, and seeds one
        /// login and one employee linked to it. All existing data in those tables is lost.
        /// iniciarSesionDAO calls this when a query reports a missing table.
        /// </summary>
        public static void crearDB()
        {
            // Any exception, not only SQLiteException, is caught below and shown, so this method
            // never throws to its caller.
            Conexion conexion = new Conexion();
            try
            {

                // The statements run without a transaction, each committing on its own. A failure
                // partway leaves the tables dropped or created up to that point.
                using (SQLiteConnection conectarBD = conexion.get_connection())
                {
                    conectarBD.Open();

                    // Esto creara en el caso de ser necesario las siguientes tablas y lo insertara

                    string[] commands = {
                        "DROP TABLE IF EXISTS Empleado",
                        "DROP TABLE IF EXISTS Login",
                        "DROP TABLE IF EXISTS detalle_venta",
                        "DROP TABLE IF EXISTS Producto",
                        "DROP TABLE IF EXISTS Categoria",
                        "DROP TABLE IF EXISTS Cliente",
                        "DROP TABLE IF EXISTS Merma",
                        "DROP TABLE IF EXISTS venta",
                        "DROP TABLE IF EXISTS detalle_cuenta",
                        "DROP TABLE IF EXISTS cuenta",
                        "DROP TABLE IF EXISTS Importe",
                        "CREATE TABLE Login (idlogin INTEGER PRIMARY KEY AUTOINCREMENT, tipo TEXT NOT NULL, usuario TEXT NOT NULL, contra TEXT NOT NULL)",
                        "CREATE TABLE Empleado (idempleado INTEGER PRIMARY KEY AUTOINCREMENT, nombre TEXT NOT NULL, apellidos TEXT NOT NULL, calle TEXT NOT NULL, fecha_contratacion TEXT NOT NULL," +
                        "estado TEXT NOT NULL, colonia TEXT NOT NULL, cp TEXT NOT NULL, no_ext TEXT NOT NULL,no_int TEXT NOT NULL, referencia TEXT NOT NULL, fecha_nac TEXT NOT NULL, " +
                        "telefono TEXT NOT NULL,img TEXT DEFAULT '', fk_idLogin INTEGER,FOREIGN KEY (fk_idLogin) REFERENCES  Login(idlogin))",
                        "CREATE TABLE Categoria (idcategoria INTEGER PRIMARY KEY AUTOINCREMENT, nombre TEXT NOT NULL, descripcion TEXT NOT NULL)",
                        "CREATE TABLE Producto (idproducto INTEGER PRIMARY KEY AUTOINCREMENT, nombre TEXT NOT NULL, descripcion TEXT NOT NULL, precio  DECIMAL(10, 2) NOT NULL, " +
                        "img TEXT NOT NULL, stock INTEGER NOT NULL, fk_idcategoria INTEGER NOT NULL, FOREIGN KEY (fk_idcategoria) REFERENCES Categoria (idcategoria))",
                        "CREATE TABLE Cliente (idcliente INTEGER PRIMARY KEY AUTOINCREMENT, nombres TEXT NOT NULL, apellidos TEXT NOT NULL, calle TEXT NOT NULL, colonia TEXT NOT NULL, " +
                        "cp TEXT NOT NULL, no_ext TEXT NOT NULL, no_int TEXT NOT NULL, referencia TEXT NOT NULL, telefono TEXT NOT NULL, telefono_extra TEXT NOT NULL)",
                        "CREATE TABLE Merma (idmerma INTEGER PRIMARY KEY AUTOINCREMENT, fecha TEXT, responsable TEXT, razon TEXT)",
                        "CREATE TABLE venta (idVenta INTEGER PRIMARY KEY AUTOINCREMENT,fecha TEXT, total DECIMAL(10, 2));",
                         "CREATE TABLE detalle_venta (fk_venta INTEGER, fk_producto INTEGER,cantidad INTEGER, PRIMARY KEY (fk_venta, fk_producto), FOREIGN KEY (fk_venta) REFERENCES venta(idVenta),FOREIGN KEY (fk_producto) REFERENCES producto(idproducto));",
                        "CREATE TABLE cuenta (idCuenta INTEGER PRIMARY KEY AUTOINCREMENT, total DECIMAL(10,2), fecha TEXT, estado TEXT DEFAULT 'ACTIVO', descripcion TEXT)",
                        "CREATE TABLE detalle_cuenta (fk_cuenta INTEGER, fk_producto INTEGER,cantidad INTEGER, PRIMARY KEY (fk_cuenta, fk_producto), FOREIGN KEY (fk_cuenta) REFERENCES Cuenta(idCuenta),FOREIGN KEY (fk_producto) REFERENCES producto(idproducto))",
                        "CREATE TABLE Importe (idimporte INTEGER PRIMARY KEY AUTOINCREMENT, tipo TEXT NOT NULL, img TEXT NOT NULL)",
                        "INSERT INTO Login ( tipo, usuario, contra) VALUES('admin', 'admin', '12345');",
                        "INSERT INTO Empleado ( nombre, apellidos, calle, fecha_contratacion," +
                        "estado, colonia, cp, no_ext," +
                        "no_int, referencia, fecha_nac, telefono,fk_idLogin) VALUES('jefe', '', '', '', '', '', '', '', '', '', '', '',1);"
                        };
                    // Runs in array order: drops, then creates, then seed inserts. Login is
                    // created before Empleado and Categoria before Producto, so each referenced
                    // table exists before the tables that point to it. The employee seed uses
                    // fk_idLogin 1, which is the id the first insert into the fresh Login table
                    // receives.
                    foreach (var command in commands)
                    {
                        // Each array element is one complete statement; the literals joined with +
                        // inside the initializer form a single string before it is executed.
                        using (SQLiteCommand sql = new SQLiteCommand(command, conectarBD))
                        {
                            sql.ExecuteNonQuery();
                        }

                    }
                }
            }
            catch (Exception e)
            {
                // Failures are only shown to the user. The caller, such as iniciarSesionDAO, still
                // goes on to report that the database was created.
                MessageBox.Show(e.Message);
            }

        }
    }
}
