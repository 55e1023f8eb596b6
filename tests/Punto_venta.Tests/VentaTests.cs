/*
 * Checks the sale-detail form and the return it starts, using rows written straight into the
 * database. Articulo makes each article with a fresh brand and model and 5 units, Venta a sale of
 * 500, Linea a detail row with price, discount and status. The tests cover how catalogue,
 * dollar-priced and generic lines show, and that a return writes a negative sale, marks the line
 * and restocks one unit. They also check that a second return writes nothing and a failing
 * statement throws to its caller.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace Punto_venta.Tests
{
    public class VentaTests
    {
        private static long Articulo(DatosSesion sesion, string codigo, string descripcion, double precio, double preciodollar)
        {
            // A new brand and model on each call, so every article shows the same brand and model
            // text.
            long marca = Apoyo.Ejecuta("insert into marca_o (mar_descripcion) values ('Samsung')");
            long modelo = Apoyo.Ejecuta("insert into modelo_o (mod_descripcion, mod_id_marca) values ('A10', @p0)", marca);
            return Apoyo.Ejecuta("insert into articulo_o (art_codigo, art_descripcion, art_cantidad, art_precio, art_preciodollar, art_id_marca, art_id_modelo, " +
                "art_id_sucursal, art_id_cuenta) values (@p0, @p1, 5, @p2, @p3, @p4, @p5, @p6, @p7)",
                codigo, descripcion, precio, preciodollar, marca, modelo, sesion.Idsucursal, sesion.Idcuenta);
        }

        private static long Venta(DatosSesion sesion)
        {
            return Apoyo.Ejecuta("insert into venta_o (ven_fecha, ven_totalpesos, ven_tipotransaccion, ven_id_usuario, ven_id_sucursal, ven_id_cuenta) " +
                "values ('2026-11-01 10:00', 500, 'Venta', @p0, @p1, @p2)", sesion.Idusuario, sesion.Idsucursal, sesion.Idcuenta);
        }

        /// <summary>
        /// articulo is an object because a generic line stores a text marker instead of an article
        /// id.
        /// </summary>
        private static long Linea(long venta, object articulo, double precio, double descuento, string estatus)
        {
            return Apoyo.Ejecuta("insert into detalle_venta_o (dv_id_venta, dv_id_articulo, dv_precio, dv_descuento, dv_estatus) values (@p0, @p1, @p2, @p3, @p4)",
                venta, articulo, precio, descuento, estatus);
        }

        [Fact]
        public void MuestraArticulosConPrecioLocalEnDolaresYGenericos()
        {
            DatosSesion sesion = Apoyo.NuevaSesion();
            // The account's exchange rate, used for the dollar-priced article below.
            Apoyo.Ejecuta("insert into tipo_cambio_o (tc_id_cuenta, tc_tipocambio) values (@p0, 18.50)", sesion.Idcuenta);
            long venta = Venta(sesion);
            // Listed at 150, charged 140 after a discount of 10; column 1 shows the list price.
            Linea(venta, Articulo(sesion, "C1", "Celular", 150, 9), 140, 10, "");
            // Local price 0 and dollar price 10: the list column must show 185.00, which is 10
            // times the rate of 18.50.
            Linea(venta, Articulo(sesion, "F1", "Funda", 0, 10), 185, 0, "");
            long generica = Linea(venta, "ag", 165, 5, "");
            // The generic line's description and list price come from this row, keyed by the
            // detail id.
            Apoyo.Ejecuta("insert into producto_generico_o (pg_id_detalleventa, pg_descripcion, pg_precio) values (@p0, 'Reparación', 170)", generica);

            frmDetalleVenta forma = new frmDetalleVenta(venta.ToString(), sesion);
            forma.Show();
            DataGridView grid = Apoyo.Control<DataGridView>(forma, "dgvDetalleSolo");

            // Catalogue lines show description, brand and model joined by spaces.
            Assert.Equal(new[] { "Celular Samsung A10", "Funda Samsung A10", "Reparación" }, Apoyo.Celdas(grid, 0));
            Assert.Equal(new[] { "150.00", "185.00", "170.00" }, Apoyo.Celdas(grid, 1));
            Assert.Equal(new[] { "10.00", "0.00", "5.00" }, Apoyo.Celdas(grid, 3));
            Assert.Equal(new[] { "140.00", "185.00", "165.00" }, Apoyo.Celdas(grid, 4));
            forma.Close();
        }

        [Fact]
        public void DevolucionRegistraLaVentaNegativaMarcaLaLineaYReponeElArticulo()
        {
            DatosSesion sesion = Apoyo.NuevaSesion();
            long articulo = Articulo(sesion, "C1", "Celular", 150, 0);
            // A numeric code that equals the article's id: the unit still goes back once.
            Apoyo.Ejecuta("update articulo_o set art_codigo=art_id_articulo where art_id_articulo=@p0", articulo);
            long venta = Venta(sesion);
            long linea = Linea(venta, articulo, 140, 10, "");
            frmDetalleVenta forma = new frmDetalleVenta(venta.ToString(), sesion);
            forma.Show();
            // Answers the confirmation with Yes and the success message with OK, recording both
            // texts.
            List<string> mensajes = Apoyo.Responde(DialogResult.Yes, DialogResult.OK);

            // Column 7 of the line starts the return.
            Apoyo.Clic(Apoyo.Control<DataGridView>(forma, "dgvDetalleSolo"), 7, 0);

            Assert.Equal(new[] { "¿Desea realizar la devolución?", "Devolución realizada de manera exitosa" }, mensajes);
            Assert.Equal(DialogResult.OK, forma.DialogResult);
            string devolucion = Apoyo.Valor("select ven_id_venta from venta_o where ven_tipotransaccion='Devolucion' and ven_id_cuenta=@p0", sesion.Idcuenta);
            // The return's total is the charged price negated: 140, not the list price of 150.
            Assert.Equal("-140.00", Apoyo.Valor("select ven_totalpesos from venta_o where ven_id_venta=@p0", devolucion));
            Assert.Equal(articulo + " -140.00", Apoyo.Valor("select concat(dv_id_articulo, ' ', dv_precio) from detalle_venta_o where dv_id_venta=@p0", devolucion));
            // The original line is marked so that it cannot be returned again.
            Assert.Equal("devuelto", Apoyo.Valor("select dv_estatus from detalle_venta_o where dv_id_detalleventa=@p0", linea));
            // Stock goes from 5 to 6 only once, even though the code now equals the id.
            Assert.Equal("6", Apoyo.Valor("select art_cantidad from articulo_o where art_id_articulo=@p0", articulo));
            forma.Close();
        }

        [Fact]
        public void SegundaDevolucionDeLaLineaSeRechazaSinEscribir()
        {
            DatosSesion sesion = Apoyo.NuevaSesion();
            long articulo = Articulo(sesion, "C1", "Celular", 150, 0);
            // The line is already marked as returned before the form opens.
            Linea(Venta(sesion), articulo, 140, 10, "devuelto");
            // The sale just inserted is the newest, so max picks it.
            frmDetalleVenta forma = new frmDetalleVenta(Apoyo.Valor("select max(ven_id_venta) from venta_o"), sesion);
            forma.Show();
            List<string> mensajes = Apoyo.Responde(DialogResult.OK);

            Apoyo.Clic(Apoyo.Control<DataGridView>(forma, "dgvDetalleSolo"), 7, 0);

            Assert.Equal(new[] { "Ya se ha realizado la devolución de este artículo" }, mensajes);
            // Nothing is written: no return sale, and the stock stays at 5.
            Assert.Equal("0", Apoyo.Valor("select count(*) from venta_o where ven_tipotransaccion='Devolucion' and ven_id_cuenta=@p0", sesion.Idcuenta));
            Assert.Equal("5", Apoyo.Valor("select art_cantidad from articulo_o where art_id_articulo=@p0", articulo));
            forma.Close();
        }

        [Fact]
        public void SentenciaQueFallaLlegaAlQueLaLlama()
        {
            // Inserting a null description must fail, and ejecutaSentencia must let the
            // MySqlException through.
            Assert.Throws<MySqlException>(() => new Conexion().ejecutaSentencia("insert into marca_o (mar_descripcion) values (null)"));
        }
    }
}
