/*
 * Shows the line items of one sale in a read-only grid and lets the user return an item from it.
 * On load, the form queries ordinary articles joined with their brand and model, then generic
 * products recorded under the "ag" article id, and turns each into a row of seven values. Clicking
 * a row's return button checks the hidden status, asks for confirmation, and passes the row's
 * total, article id and detail id to insertaDevolucion. That method records a negative sale with
 * its own detail row, marks the original detail as returned, restocks the article, and calls
 * agregaArticulo to add a history entry. Exceptions in the click path and in agregaArticulo are
 * written to the console and the log, not shown to the user.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Punto_venta
{
    public partial class frmDetalleVenta : Form
    {
        Conexion objConexion = new Conexion();
        String idventa = "";
        /// <summary>
        /// Article id under which generic products are stored in detail rows; the second load query
        /// selects by it.
        /// </summary>
        String idarticulogenerico = "ag";
        /// <summary>
        /// Filled in Load from the session's account and used to convert dollar prices for articles
        /// with no local price.
        /// </summary>
        double tipocambio = 0;
        DatosSesion objSesion = null;

        /// <summary>
        /// Only stores the sale id and session; all querying happens in the Load event.
        /// </summary>
        public frmDetalleVenta(String idventadet,DatosSesion objSesion)
        {
            InitializeComponent();
            this.idventa = idventadet;
            this.objSesion = objSesion;
        }

        /// <summary>
        /// Escapes quotes and backslashes so the value can sit inside a single-quoted SQL literal;
        /// null becomes an empty literal.
        /// </summary>
        private static string escapaSql(string valor)
        {
            return valor == null ? "" : MySqlHelper.EscapeString(valor);
        }

        private void frmDetalleVenta_Load(object sender, EventArgs e)
        {
            Utilerias.alteracolorfilasGrid(dgvDetalleSolo);
            tipocambio = Utilerias.obtienetipodecambio(objSesion.Idcuenta);
            dgvDetalleSolo.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgvDetalleSolo.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
        
        // Slots map by position to the first seven grid columns (description, price, hidden
        // article id, discount, total, hidden status, hidden detail id); the return button column
        // gets no value.
        String[] fila = new string[7];

            String sql = "SELECT mar_descripcion,mod_descripcion,art_descripcion,dv_precio,art_precio,dv_descuento,art_preciodollar,art_id_articulo,dv_estatus,dv_id_detalleventa " +
                "FROM articulo_o,marca_o,modelo_o,detalle_venta_o where mar_id_marca=art_id_marca " +
                "and mod_id_modelo = art_id_modelo and dv_id_articulo = art_id_articulo and dv_id_venta= '"+ escapaSql(idventa) + "'";

            
        List<Articulo> listaarticulos = objConexion.consultaArticulosDetalle(sql);
        foreach (Articulo articulo in listaarticulos)
        {
            // The description comes first, followed by brand and model, all separated by single
            // spaces.
            fila[0]= articulo.Descriprion+" "+articulo.Marca+" "+articulo.Modelo;
            double dlls=0;

                // A nonzero local price is shown as is; otherwise the dollar price is converted,
                // e.g. 10 dollars at a rate of 17.5 shows 175.
                if (articulo.Precio_articulo!=0)
                {
                    dlls = articulo.Precio_articulo;
                }
                else
                {
                    dlls = articulo.Preciodollar * tipocambio;
                }
            fila[1]= Utilerias.toDecimal(dlls);
            // This value lands in the hidden article id column, which the return handler later
            // reads as the id to restock.
            fila[2] = articulo.Codigo;
            fila[3] = Utilerias.toDecimal(articulo.Descuento);
            fila[4] = Utilerias.toDecimal(articulo.Precio_final);
            fila[5] = articulo.Estatus;
            fila[6] = articulo.IdDetalleVenta;
            dgvDetalleSolo.Rows.Add(fila);
        }
        
        
        sql = "select pg_descripcion,pg_precio,dv_descuento,dv_precio from detalle_venta_o,producto_generico_o" +
             " where dv_id_detalleventa=pg_id_detalleventa and  dv_id_venta='"+ escapaSql(idventa)  + 
             "' and dv_id_articulo='" + idarticulogenerico+"'";
        listaarticulos = objConexion.consultaArticulosGenericos(sql);
        // A fresh array keeps the last article's code, status and detail id from carrying into
        // generic rows, whose slots 2, 5 and 6 stay null.
        fila = new string[7];
        foreach (Articulo articulo in listaarticulos)
        {
            fila[0] = articulo.Descriprion;
            fila[1] = Utilerias.toDecimal(articulo.Precio_articulo);
            fila[3] = Utilerias.toDecimal(articulo.Descuento);
            fila[4] = Utilerias.toDecimal(articulo.Precio_final);
            dgvDetalleSolo.Rows.Add(fila);
        }
         
        dgvDetalleSolo.ClearSelection();

            // Past 17 rows the grid gains 15 pixels of width, making room for its vertical scroll
            // bar.
            if (dgvDetalleSolo.Rows.Count > 17)
            {
                dgvDetalleSolo.Width += 15;
            } 
            colPrecio.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colDescuento.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colPrecioFinal.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// total is the row's formatted final price; it is stored negated as the return sale's
        /// total and as given in the change field.
        /// </summary>
        public void insertaDevolucion(String total, String idArticulo,String nombreusuario,String idDetalleVenta)
        {
            Conexion objConexion = new Conexion();
            String fecha = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // For example, "150.00" becomes "-150.00".
            String ventaDevolucion = "-"+ total;

            String sql = "INSERT INTO venta_o (ven_id_venta, ven_pesos, ven_dolar, ven_tarjeta, ven_fecha, ven_id_usuario, ven_id_sucursal, ven_id_cuenta,ven_totalpesos,"+
                        "ven_cambio,ven_credito,ven_id_cliente,ven_saldofecha,ven_observaciones,ven_tipotransaccion) "+
                        "VALUES (NULL, '0', '0', '0', '"+fecha+"', '"+objSesion.Idusuario+"', '"+objSesion.Idsucursal+"', '"+objSesion.Idcuenta+"','"+escapaSql(ventaDevolucion)+"','"+ escapaSql(total)+"','0','','','','Devolucion')";

            // A result of 0 means no return sale id came back. In that case nothing is marked,
            // restocked or logged, and the caller is not told of a return.
            long idventa = objConexion.ejecutaSentenciaID(sql);
            // The local idventa shadows the form's field; from here on it is the new return sale's
            // id, not the sale being shown.
            if (idventa != 0)
            {

                    // Turns a decimal comma into a point for the SQL value, e.g. "-1,50" becomes
                    // "-1.50".
                    string sdevolucion = ventaDevolucion.Replace(",",".");
                    string sdescuento = "0.00";
                    
                    String detalleventa = "INSERT INTO detalle_venta_o (dv_id_detalleventa, dv_id_articulo, dv_id_venta, dv_precio, dv_descuento) "+
                        "VALUES (NULL, '" + escapaSql(idArticulo) + "', '" +idventa.ToString() + "', '" +escapaSql(sdevolucion) +"', '" +sdescuento+"')";
                    objConexion.ejecutaSentenciaID(detalleventa);

                    // Marking the original detail lets the click handler refuse a second return of
                    // the same item the next time the grid is loaded.
                    sql = "update detalle_venta_o set dv_estatus='devuelto' where dv_id_detalleventa='"+ escapaSql(idDetalleVenta) + "'";
                    objConexion.ejecutaSentencia(sql);

                    // Restocks by article id, one unit per return.
                    sql = "update articulo_o set art_cantidad=art_cantidad+1 where art_id_articulo='" + escapaSql(idArticulo) + "'";
                    objConexion.ejecutaSentencia(sql);

                    Utilerias.ImprimeMensajeInfo("Devolución realizada de manera exitosa");
                    agregaArticulo(idArticulo, nombreusuario);

                    // Setting DialogResult closes the form when it was opened with ShowDialog and
                    // tells the caller a return happened.
                    this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Looks the article up by code within the session's account and branch; an empty result
        /// skips both writes.
        /// </summary>
        private void agregaArticulo(string codigoarticulo,string nombreusuario)
        {
            try
            {
                Conexion objConexion = new Conexion();
                string sql = "select art_cantidad from articulo_o where art_codigo='"+ escapaSql(codigoarticulo) + "' and art_id_cuenta="+
                    objSesion.Idcuenta+ " and art_id_sucursal='"+objSesion.Idsucursal+ "' ";

                String cantidad_articulo = objConexion.obtieneValor(sql, "art_cantidad");
                int Cantidad_devolucion = 0;

                String fecha = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                if (cantidad_articulo != "")
                {
                //Crea historial del articulo
                string sql2 = "INSERT INTO historial_articulo_o (ha_id_historialarticulo, ha_codigo, ha_cantidad, ha_usuario, ha_fecha, ha_id_sucursal, ha_id_cuenta) " +
                     "VALUES (NULL, '" + escapaSql(codigoarticulo) + "', '" + 1+ "', '" + escapaSql(nombreusuario) + "', '" + fecha + "', '" + objSesion.Idsucursal + "', '" + objSesion.Idcuenta + "')";
                    // The history entry always records a quantity of one, matching the single unit
                    // returned.
                    objConexion.ejecutaSentencia(sql2);

                    // insertaDevolucion has already put the returned unit back, so the count read
                    // above is written back as it is; adding one here would count the unit twice.
                    Cantidad_devolucion = Int32.Parse(cantidad_articulo);
                    String act_articulo = "UPDATE articulo_o SET art_cantidad = '" + Cantidad_devolucion + "' " +
                                    "WHERE art_codigo = '" + escapaSql(codigoarticulo) + "' and art_id_sucursal ='" + objSesion.Idsucursal + "' and art_id_cuenta=" + objSesion.Idcuenta;

                    objConexion.ejecutaSentencia(act_articulo);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "." + ex.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "." + ex.ToString());
            }
        }

        private void dgvDetalleSolo_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A row index of -1 is the header row, whose clicks are ignored.
                if (e.RowIndex >= 0)
                {
                    // Only the "Devoluc." button column acts. Clicks on other cells are ignored.
                    if (e.ColumnIndex == colDevolucion.Index) { 
                    try
                    {

                            // Generic product rows have no status value, so ToString throws here
                            // and the inner catch logs it.
                            String estatus= dgvDetalleSolo.Rows[e.RowIndex].Cells["colEstatus"].Value.ToString();
                            

                            // The status is the one loaded when the form opened; returns made
                            // since then are not reflected in the grid.
                            if (estatus=="devuelto")
                            {
                                Utilerias.ImprimeMensajeInfo("Ya se ha realizado la devolución de este artículo");
                                
                            }
                            else
                            {
                                 MessageBoxButtons boton = MessageBoxButtons.YesNo;

                        DialogResult Resultado = MessageBox.Show("¿Desea realizar la devolución?", "Devolución", boton, MessageBoxIcon.Asterisk);

                        if (Resultado == DialogResult.Yes)
                        {
                            Console.WriteLine("si quiere realizar la devolucion");

                            // The total is taken as the formatted text shown in the grid, not
                            // recomputed from price and discount.
                            String precio = dgvDetalleSolo.Rows[e.RowIndex].Cells["colPrecioFinal"].Value.ToString();
                            String idArticulo = dgvDetalleSolo.Rows[e.RowIndex].Cells["colIdArticulo"].Value.ToString();
                            String idDetalleVenta = dgvDetalleSolo.Rows[e.RowIndex].Cells["colIdDetalleVenta"].Value.ToString();

                            insertaDevolucion(precio, idArticulo, objSesion.NombreUsuario,idDetalleVenta);



                        }
                            }

                      }
                    catch (Exception ex)
                    {
                        Console.WriteLine(this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "." + ex.ToString());
                        LogController.WriteLog(this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "." + ex.ToString());
                    }
                                        
                }



                }


            }
            catch (Exception ex)
            {
                Console.WriteLine(this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "." + ex.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "." + ex.ToString());
            }
        }
    }
}
