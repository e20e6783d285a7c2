/*
 * Tests the data layer against the shared basedatos.db: each test rebuilds the tables, writes
 * through service or DAO, then reads back through service or with raw SQL from Ayuda.sql. The ids
 * in the assertions are the ones fresh tables hand out, so they depend on the reset in the
 * constructor and on each test's insert order. Calls that may open a window run inside
 * Ayuda.conDialogos, so the window is closed and the call can return.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using cylevik.database;
using cylevik.database.modelos;

namespace cylevik.Tests
{
    public class PruebasDatos
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so crearDB runs before each one and every
        /// test starts from freshly created tables.
        /// </summary>
        public PruebasDatos()
        {
            DAO.crearDB();
        }

        /// <summary>
        /// Callers index the result in insert order: [0] is Refresco with stock 10 and price 15.5,
        /// [1] is Agua with stock 5 and price 10.
        /// </summary>
        static List<Producto> dosProductos()
        {
            service.insertarCategoria(new Categoria(0, "Bebidas", "Frías"));
            // Categoria(1) is the category inserted just above, the first row of a fresh table.
            service.insertarProducto(new Producto(0, "Refresco", "Lata", 15.5m, "", 10, new Categoria(1)));
            service.insertarProducto(new Producto(0, "Agua", "Botella", 10m, "", 5, new Categoria(1)));
            return service.conseguirProductos();
        }

        [Fact]
        public void IniciarSesionCreaLaBaseYCompruebaLaContra()
        {
            // With the Login table gone, the first call is expected to fail and the second, with
            // the same user, to succeed.
            Ayuda.sql("DROP TABLE Login");
            Assert.False(Ayuda.conDialogos(() => service.iniciarSesion(new Usuario("admin", "12345"))));
            Assert.True(service.iniciarSesion(new Usuario("admin", "12345")));
            Assert.False(Ayuda.conDialogos(() => service.iniciarSesion(new Usuario("admin", "otra"))));
        }

        [Fact]
        public void ProductosAumentanStockYSeEliminan()
        {
            dosProductos();
            // The stock given here is added by id: 10 + 3 = 13 and 5 + 7 = 12.
            Assert.True(service.aumentarStock(new List<Producto> { new Producto(1, stock: 3), new Producto(2, stock: 7) }));
            List<Producto> productos = service.conseguirProductos();
            Assert.Equal(new[] { 13, 12 }, productos.Select(p => p.stock));
            Assert.All(productos, p => Assert.Equal(new[] { "Bebidas", "Frías" }, new[] { p.categoria.nombre, p.categoria.descripcion }));

            Assert.True(DAO.eliminarProductoDAO(productos[0]));
            Assert.Equal(new[] { "Agua" }, service.conseguirProductos().Select(p => p.nombre));
        }

        [Fact]
        public void VentaDescuentaStockYGuardaSusLineas()
        {
            List<Producto> productos = dosProductos();
            var lineas = new List<DetalleVentaModel> { new DetalleVentaModel(2, productos[0]), new DetalleVentaModel(3, productos[1]) };
            // The total 61 is 2 × 15.5 + 3 × 10.
            Assert.True(service.crearVenta(new VentaModel(61m), lineas));

            // Each sale line takes its quantity off stock: 10 − 2 = 8 and 5 − 3 = 2.
            Assert.Equal(new[] { 8, 2 }, service.conseguirProductos().Select(p => p.stock));
            // SQLite returns SUM over integers as a long, hence 5L; fk_venta 1 is the first sale
            // in a fresh table.
            Assert.Equal(5L, Ayuda.sql("SELECT SUM(cantidad) FROM detalle_venta WHERE fk_venta = 1"));
        }

        [Fact]
        public void MermaSeInsertaActualizaYElimina()
        {
            Assert.True(service.insertarMerma(new Merma(0, "2026-12-01", "Ana", "Caducado")));
            Merma merma = service.conseguirMerma().Single();
            merma.razon = "Roto";
            Assert.True(service.actualizarMerma(merma));
            Assert.Equal("Roto", service.conseguirMerma().Single().razon);

            Assert.True(service.eliminarMerma(merma));
            Assert.Empty(service.conseguirMerma());
        }

        [Fact]
        public void EmpleadoSeInsertaActualizaYElimina()
        {
            Assert.True(service.insertarEmpleado(new Empleado(nombre: "Ana", telefono: "555")));
            Empleado ana = service.conseguirEmpleados().Single(e => e.nombre == "Ana");
            ana.telefono = "777";
            Assert.True(service.actualizarEmpleado(ana));
            Assert.Equal("777", service.conseguirEmpleados().Single(e => e.nombre == "Ana").telefono);

            Assert.True(service.eliminarEmpleado(ana));
            // A fresh database is expected to hold one other employee, jefe, who must survive
            // Ana's deletion.
            Assert.Equal(new[] { "jefe" }, service.conseguirEmpleados().Select(e => e.nombre));
        }

        [Fact]
        public void LoginDeEmpleadoSeCambiaYSeElimina()
        {
            service.insertarEmpleado(new Empleado(nombre: "Ana"));
            Empleado ana = service.conseguirEmpleados().Single(e => e.nombre == "Ana");
            // The new login is linked to Ana by her id; the 2 checked below comes after the admin
            // login a fresh database already has.
            Assert.True(service.crearLogin(new LoginModel("ana", "pw1", "empleado"), ana.idempleado));
            ana = service.conseguirEmpleados().Single(e => e.nombre == "Ana");
            Assert.Equal(2, ana.fkIdLogin);

            Assert.True(service.modificarContra(ana, "pw2"));
            Assert.True(service.iniciarSesion(new Usuario("ana", "pw2")));
            Assert.False(Ayuda.conDialogos(() => service.iniciarSesion(new Usuario("ana", "pw1"))));

            Assert.True(service.eliminarLogin(ana));
            // True here means the user name is free: it holds once Ana's login is gone, while
            // admin, which exists, gives false.
            Assert.True(service.verificarExistenciaLogin(new LoginModel("ana", "", "")));
        }

        [Fact]
        public void BuscarUnLoginNoBloqueaLaBase()
        {
            // Reading a login and then writing must leave the database writable; the writes run in
            // conDialogos so any window they open cannot block the test.
            Assert.Equal("admin", service.conseguirInicioSesion("admin").tipo);
            Assert.True(Ayuda.conDialogos(() => service.insertarCategoria(new Categoria(0, "Bebidas", ""))));

            Assert.False(service.verificarExistenciaLogin(new LoginModel("admin", "", "")));
            Assert.True(Ayuda.conDialogos(() => service.crearLogin(new LoginModel("ana", "pw", "empleado"), 1)));
        }

        [Fact]
        public void ClientesSeListanYSeEliminan()
        {
            Assert.True(service.insertarCliente(new Cliente(nombres: "Luis", telefono: "111")));
            Assert.True(service.insertarCliente(new Cliente(nombres: "Eva", telefono: "222")));
            List<Cliente> clientes = service.conseguirCliente();
            Assert.Equal(new[] { "1 Luis 111", "2 Eva 222" }, clientes.Select(c => c.idCliente + " " + c.nombres + " " + c.telefono));

            Assert.True(service.eliminarCliente(clientes[0]));
            Assert.Equal(new[] { "Eva" }, service.conseguirCliente().Select(c => c.nombres));
        }

        [Fact]
        public void CuentaGuardaTotalConCentavosYSusLineas()
        {
            List<Producto> productos = dosProductos();
            var lineas = new List<DetalleCuentaModel> { new DetalleCuentaModel(productos[0], 1), new DetalleCuentaModel(productos[1], 2) };
            // The test expects this 18.5 back unchanged, fraction included.
            Assert.True(service.crearCuenta(new Cuenta(18.5m, "", "", "mesa 5"), lineas));

            Cuenta cuenta = service.conseguirCuenta().Single();
            Assert.Equal(18.5m, cuenta.total);
            Assert.Equal("mesa 5", cuenta.descripcion);
            Assert.Equal("ACTIVO", cuenta.estado);
            // 1 + 2 = 3 units across the two lines, found by the id the account was given.
            Assert.Equal(3L, Ayuda.sql("SELECT SUM(cantidad) FROM detalle_cuenta WHERE fk_cuenta = @p0", cuenta.id));
        }
    }
}
