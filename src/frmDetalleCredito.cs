/*
 * Shows one customer's credit history, with its sales and payments, in a read-only grid, plus the
 * current debt handed in by the caller. The constructor only stores the customer id, session and
 * debt. Load styles the grid, fills it unfiltered, then fills the type combo. Each change of the
 * combo selection reloads the grid with that type as a filter. The detail button on a row that is
 * not an "Abono" opens the sale's detail dialog using the hidden sale id.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace Punto_venta
{
    /// <summary>
    /// Form para mostra rel detalle del crédito de las ventas de un cliente.
    /// </summary>
    public partial class frmDetalleCredito : Form
    {
        // Para conectarse la BD.
        Conexion objConexion = new Conexion();
        /// <summary>
        /// Customer whose rows are queried; a null value is treated as an empty string in the
        /// query.
        /// </summary>
        string idcliente = "";
        DatosSesion objSesion = null;
        /// <summary>
        /// Shown as is in txtDeudaActual; nothing in this form recalculates it from the grid rows.
        /// </summary>
        double deudaactual = 0;

        public frmDetalleCredito(string cliente, DatosSesion objSesion, double deudaactual)
        {
            InitializeComponent();
            idcliente = cliente;
            this.objSesion = objSesion;
            this.deudaactual = deudaactual;
        }
        /// <summary>
        /// Al iniciar la consulta.
        /// </summary>
        private void frmDetalleCredito_Load(object sender, EventArgs e)
        {
            Utilerias.alteracolorfilasGrid(dgvCorte);
            llenaGrid("");
            // Setting SelectedIndex to 0 inside this call raises SelectedIndexChanged, so the grid
            // is queried a second time right after the llenaGrid("") call above.
            llenaComboTipotransaccion();
            txtDeudaActual.Text = Utilerias.toDecimal(deudaactual);
        }


        /// <summary>
        /// Para llenar los datos al consultar el detalle de abono o venta a crédito.
        /// </summary>
        private void llenaGrid(string filtroTransaccion)
        {
            try
            {
                // Clearing first stops a re-filter from appending to the previous results.
                dgvCorte.Rows.Clear();
                // The customer id is escaped before concatenation, and the join with usuario_o
                // supplies the user name for each row.
                string qry = "select ven_id_venta,ven_totalpesos,ven_pesos,ven_dolar,ven_tarjeta,ven_credito,ven_abono,ven_fecha,usu_nombre,ven_saldofecha" +
                    ",ven_tipotransaccion from venta_o,usuario_o where ven_id_cliente='" + MySqlHelper.EscapeString(idcliente ?? "") + "' and ven_id_usuario=usu_id_usuario ";

                if (filtroTransaccion!="")
                    qry+=" and ven_tipotransaccion='" + MySqlHelper.EscapeString(filtroTransaccion ?? "") +"'";

                qry += " order by ven_fecha desc";

                List<Venta> enc = objConexion.consultaDetalleCredito(qry);

                foreach (var valor in enc)
                {
                    // Value order must match the designer's column order: the hidden id first and
                    // the user last. The trailing button column gets no value.
                    string[] row = new string[] {
                            valor.Id_Venta.ToString()
                            ,valor.Tipotransaccion
                            , valor.Total
                            , valor.Totalpesos
                            , valor.Totaldolar
                            , valor.Totaltarjeta
                            , valor.Credito
                            , valor.Abono
                            , valor.Fecha
                            , valor.Saldofecha
                            , valor.Usuario
                    };

                    dgvCorte.Rows.Add(row);
                }
                // Removes the default first-row selection so no row looks chosen.
                dgvCorte.ClearSelection();

            }
            catch (Exception er)
            {
                // Failures are only logged, so the grid keeps whatever rows were added before the
                // exception.
                Console.WriteLine(this.GetType().FullName + "." +
                    System.Reflection.MethodBase.GetCurrentMethod().Name + "." + er.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + er.ToString());
            }
        }


        /// <summary>
        /// Para llenar el combo
        /// </summary>
        private void llenaComboTipotransaccion()
        {
            cmbTipoTransaccion.Items.Clear();
            cmbTipoTransaccion.Items.Add(new ElementoCombo("", "Todos"));
            cmbTipoTransaccion.Items.Add(new ElementoCombo("venta", "Venta"));
            cmbTipoTransaccion.Items.Add(new ElementoCombo("abono", "Abono"));
            cmbTipoTransaccion.SelectedIndex = 0;
        }

        /// <summary>
        /// Para filtrar por tipo de transacción
        /// </summary>
        private void cmbTipoTransaccion_SelectedIndexChanged(object sender, EventArgs e)
        {
            llenaGrid(Utilerias.obtieneValorCombo(cmbTipoTransaccion));
        }

        /// <summary>
        /// Para mostrar el detalle de la venta seleccionada.
        /// </summary>
        private void dgvCorte_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks arrive with a RowIndex of -1.
                if (e.RowIndex < 0)
                    return;

                if (e.ColumnIndex == colDetalle.Index)
                {
                    string tipo = dgvCorte.Rows[e.RowIndex].Cells["col_tipo"].Value.ToString();
                    // Exact, case-sensitive match on the text shown in col_tipo. Any other value
                    // is treated as a sale.
                    if (tipo == "Abono")
                    {
                        Utilerias.ImprimeMensajeInfo("No hay opciones disponibles para abonos");
                    }
                    else
                    {
                        string idVenta = dgvCorte.Rows[e.RowIndex].Cells["col_id_venta"].Value.ToString();
                        frmDetalleVenta frm = new frmDetalleVenta(idVenta, objSesion);
                        // Modal, so this form waits until the detail window closes.
                        frm.ShowDialog();
                    }
                }
            }
            catch (Exception er)
            {
                Console.WriteLine(this.GetType().FullName + "." +
                    System.Reflection.MethodBase.GetCurrentMethod().Name + "." + er.ToString());
                LogController.WriteLog(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + er.ToString());
            }
        }

    }
}
