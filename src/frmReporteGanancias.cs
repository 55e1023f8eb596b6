/*
 * Builds a profit report per article for one branch over the date range the user picks, and
 * refreshes it on load and on each search. llenaGrid runs two queries through
 * Conexion.buscarGanancias. The first covers articles with stock history in the range: their added
 * quantity, average purchase price, average sale price and sale count. The second covers articles
 * sold in the range that the first result did not include, with zero purchases. pobladaDatos turns
 * each result into grid rows and keeps the running profit total. The ids it collects in the first
 * pass are what keep the second query from repeating articles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Punto_venta
{
    public class frmReporteGanancias : Form
    {
        private DateTimePicker dtpDe;
        private Label label5;
        private DateTimePicker dtpHasta;
        private Label label1;
        private DataGridView dgvGanancias;
        private Label label2;
        private TextBox txtTotal;
        private DataGridViewTextBoxColumn colArticulo;
        private DataGridViewTextBoxColumn colCantidadAnadidas;
        private DataGridViewTextBoxColumn colPrecioUnitario;
        private DataGridViewTextBoxColumn coltotalCompra;
        private DataGridViewTextBoxColumn colVendidos;
        private DataGridViewTextBoxColumn colPrecioVenta;
        private DataGridViewTextBoxColumn colTotalVenta;
        private DataGridViewTextBoxColumn colGanancia;
        private Button btnBuscar;
        private Conexion objConexion = new Conexion();
        private string idSucursal = "";
        /// <summary>
        /// Running sum of row profits across both query passes; llenaGrid sets it back to zero at
        /// the start of each search.
        /// </summary>
        private double totalganancias = 0.0;
        /// <summary>
        /// Per-row working value, like totalventa and ganancia: pobladaDatos overwrites it for each
        /// article, and only totalganancias adds up across rows.
        /// </summary>
        private double totalcompra = 0.0;
        private double totalventa = 0.0;
        private double ganancia = 0.0;
        /// <summary>
        /// Comma-separated article ids from the latest pobladaDatos call, which the second query
        /// uses to exclude articles already shown.
        /// </summary>
        private string idArticuloshistorial = "";
        private IContainer components = null;

        public frmReporteGanancias(string idSucursal)
        {
            InitializeComponent();
            this.idSucursal = idSucursal;
        }

        private void frmReporteGanancias_Load(object sender, EventArgs e)
        {
            llenaGrid();
            label1.Select();
        }

        private void llenaGrid()
        {
            try
            {
                string fechaDe = dtpDe.Value.ToString("yyyy-MM-dd");
                // The upper bound is the day after the chosen end date, so the between comparison
                // takes in that whole day; picking the same day in both pickers gives a range from
                // that day's midnight to the next.
                string fechaHasta = dtpHasta.Value.AddDays(1.0).ToString("yyyy-MM-dd");
                Utilerias.alteracolorfilasGrid(dgvGanancias);
                dgvGanancias.Rows.Clear();
                // Groups history rows by article code. For each article, the two subqueries take
                // the average and the count of its sale lines in the same branch and range, and
                // ifnull turns an article that sold nothing into an average of 0.
                string consulta = "select art_id_articulo,art_codigo, art_descripcion, sum(ha_cantidad) as cantidad, FORMAT(avg(ha_preciounitario),2 ) pupromedio,format(ifnull((select avg(dv_precio)from venta_o join detalle_venta_o on dv_id_venta=ven_id_venta where ven_fecha between '" + fechaDe + "' and '" + fechaHasta + "' and ven_id_sucursal='" + idSucursal + "' and dv_id_articulo=art_id_articulo),0),2) as pvpromedio,(select count(dv_precio) from venta_o join detalle_venta_o on dv_id_venta=ven_id_venta where ven_fecha between '" + fechaDe + "' and '" + fechaHasta + "' and ven_id_sucursal='" + idSucursal + "' and dv_id_articulo=art_id_articulo) as cantidadvendidos from historial_articulo_o join articulo_o on ha_codigo=art_codigo where ha_id_sucursal='" + idSucursal + "' and ha_id_cuenta=art_id_cuenta and ha_id_sucursal=art_id_sucursal  and ha_fecha between'" + fechaDe + "' and '" + fechaHasta + "' group by ha_codigo order by ha_codigo";
                List<Ganancias> ganancias = objConexion.buscarGanancias(consulta);
                string[] fila = new string[8];
                // This reset matters only for totalganancias, the one field that is added to
                // across rows; the other three are overwritten per row.
                totalganancias = 0.0;
                totalcompra = 0.0;
                totalventa = 0.0;
                ganancia = 0.0;
                pobladaDatos(ganancias, fila);
                // This must be built after the first pobladaDatos call and before the second,
                // because each call clears and rebuilds idArticuloshistorial. If the first pass
                // found nothing, the clause is left out, since an empty not-in list would not form
                // a valid list.
                string filtroHistorial = idArticuloshistorial.Equals("") ? "" : " and art_id_articulo not in (" + idArticuloshistorial + ")";
                // Sold-only articles come back with zero added quantity and zero purchase price,
                // so their row profit equals their whole sales total.
                consulta = "select art_id_articulo, art_codigo, art_descripcion,0 as cantidad,0 as pupromedio, count(art_id_articulo) as cantidadvendidos, format(avg(dv_precio) ,2)as pvpromedio from venta_o join detalle_venta_o on ven_id_venta=dv_id_venta join articulo_o on art_id_articulo= dv_id_articulo  where ven_fecha between '" + fechaDe + "' and '" + fechaHasta + "' and ven_id_sucursal='" + idSucursal + "'" + filtroHistorial + " group by art_descripcion order by art_descripcion";
                ganancias = objConexion.buscarGanancias(consulta);
                pobladaDatos(ganancias, fila);
                // Written once both passes are in, so a search that finds nothing shows 0.00.
                txtTotal.Text = Utilerias.toDecimal(totalganancias);
            }
            catch (Exception e)
            {
                // On failure the grid keeps whatever rows were added before the exception, and the
                // total box keeps its previous text.
                Console.WriteLine(GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + e.ToString());
                LogController.WriteLog(GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + e.ToString());
            }
        }

        /// <summary>
        /// Fills the one shared array for each article, in the grid's column order, hands it to
        /// Rows.Add, and adds each row's profit to totalganancias.
        /// </summary>
        private void pobladaDatos(List<Ganancias> lista, string[] fila)
        {
            idArticuloshistorial = "";
            foreach (Ganancias item in lista)
            {
                idArticuloshistorial += ((!idArticuloshistorial.Equals("")) ? ("," + item.IdArticulo) : item.IdArticulo);
                fila[0] = item.NombreArticulo;
                fila[1] = item.CantidadAnadidos.ToString();
                fila[2] = Utilerias.toDecimal(item.Preciopromedio);
                // Example: 10 added at an average of 5.00 gives 50.00 bought, and 8 sold at 9.00
                // gives 72.00, so the row profit is 22.00.
                totalcompra = item.CantidadAnadidos * item.Preciopromedio;
                fila[3] = Utilerias.toDecimal(totalcompra);
                fila[4] = item.CantidadVendidios.ToString();
                fila[5] = Utilerias.toDecimal(item.Precioventa);
                totalventa = item.CantidadVendidios * item.Precioventa;
                fila[6] = Utilerias.toDecimal(totalventa);
                ganancia = totalventa - totalcompra;
                fila[7] = Utilerias.toDecimal(ganancia);
                totalganancias += ganancia;
                dgvGanancias.Rows.Add(fila);
            }
            dgvGanancias.ClearSelection();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            llenaGrid();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns are added in the same order as fila indexes 0 to 7 in pobladaDatos, so
        /// reordering them means changing both places.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle estiloAnadidas = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloPrecioUnitario = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloTotalCompra = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloVendidos = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloPrecioVenta = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloTotalVenta = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloGanancia = new DataGridViewCellStyle();
            dtpDe = new DateTimePicker();
            label5 = new Label();
            dtpHasta = new DateTimePicker();
            label1 = new Label();
            dgvGanancias = new DataGridView();
            label2 = new Label();
            txtTotal = new TextBox();
            colArticulo = new DataGridViewTextBoxColumn();
            colCantidadAnadidas = new DataGridViewTextBoxColumn();
            colPrecioUnitario = new DataGridViewTextBoxColumn();
            coltotalCompra = new DataGridViewTextBoxColumn();
            colVendidos = new DataGridViewTextBoxColumn();
            colPrecioVenta = new DataGridViewTextBoxColumn();
            colTotalVenta = new DataGridViewTextBoxColumn();
            colGanancia = new DataGridViewTextBoxColumn();
            btnBuscar = new Button();
            ((ISupportInitialize)dgvGanancias).BeginInit();
            SuspendLayout();
            dtpDe.CustomFormat = "dd-MMMM-yyyy";
            dtpDe.Format = DateTimePickerFormat.Custom;
            dtpDe.Location = new Point(50, 50);
            dtpDe.Name = "dtpDe";
            dtpDe.Size = new Size(200, 21);
            dtpDe.TabIndex = 1224;
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label5.Location = new Point(50, 30);
            label5.Name = "label5";
            label5.Size = new Size(25, 15);
            label5.TabIndex = 1223;
            label5.Text = "De";
            dtpHasta.CustomFormat = "dd-MMMM-yyyy";
            dtpHasta.Format = DateTimePickerFormat.Custom;
            dtpHasta.Location = new Point(270, 50);
            dtpHasta.Name = "dtpHasta";
            dtpHasta.Size = new Size(200, 21);
            dtpHasta.TabIndex = 1226;
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(270, 30);
            label1.Name = "label1";
            label1.Size = new Size(44, 15);
            label1.TabIndex = 1225;
            label1.Text = "Hasta";
            dgvGanancias.AllowUserToAddRows = false;
            dgvGanancias.AllowUserToDeleteRows = false;
            dgvGanancias.AllowUserToResizeRows = false;
            dgvGanancias.BackgroundColor = SystemColors.ButtonHighlight;
            dgvGanancias.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvGanancias.Columns.AddRange(new DataGridViewColumn[] { colArticulo, colCantidadAnadidas, colPrecioUnitario, coltotalCompra, colVendidos, colPrecioVenta, colTotalVenta, colGanancia });
            dgvGanancias.Location = new Point(50, 93);
            dgvGanancias.MultiSelect = false;
            dgvGanancias.Name = "dgvGanancias";
            dgvGanancias.ReadOnly = true;
            dgvGanancias.RowHeadersVisible = false;
            dgvGanancias.ScrollBars = ScrollBars.Vertical;
            dgvGanancias.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvGanancias.Size = new Size(920, 481);
            dgvGanancias.TabIndex = 1233;
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.Black;
            label2.Location = new Point(681, 580);
            label2.Name = "label2";
            label2.Size = new Size(75, 31);
            label2.TabIndex = 1237;
            label2.Text = "Total";
            txtTotal.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtTotal.Location = new Point(770, 580);
            txtTotal.Name = "txtTotal";
            txtTotal.ReadOnly = true;
            txtTotal.Size = new Size(200, 38);
            txtTotal.TabIndex = 1236;
            txtTotal.TextAlign = HorizontalAlignment.Right;
            colArticulo.HeaderText = "Artículo";
            colArticulo.Name = "colArticulo";
            colArticulo.ReadOnly = true;
            colArticulo.Width = 220;
            estiloAnadidas.Alignment = DataGridViewContentAlignment.MiddleRight;
            colCantidadAnadidas.DefaultCellStyle = estiloAnadidas;
            colCantidadAnadidas.HeaderText = "Añadidas";
            colCantidadAnadidas.Name = "colCantidadAnadidas";
            colCantidadAnadidas.ReadOnly = true;
            estiloPrecioUnitario.Alignment = DataGridViewContentAlignment.MiddleRight;
            colPrecioUnitario.DefaultCellStyle = estiloPrecioUnitario;
            colPrecioUnitario.HeaderText = "Precio prom. compra";
            colPrecioUnitario.Name = "colPrecioUnitario";
            colPrecioUnitario.ReadOnly = true;
            estiloTotalCompra.Alignment = DataGridViewContentAlignment.MiddleRight;
            coltotalCompra.DefaultCellStyle = estiloTotalCompra;
            coltotalCompra.HeaderText = "Total compra";
            coltotalCompra.Name = "coltotalCompra";
            coltotalCompra.ReadOnly = true;
            estiloVendidos.Alignment = DataGridViewContentAlignment.MiddleRight;
            colVendidos.DefaultCellStyle = estiloVendidos;
            colVendidos.HeaderText = "Vendidos";
            colVendidos.Name = "colVendidos";
            colVendidos.ReadOnly = true;
            estiloPrecioVenta.Alignment = DataGridViewContentAlignment.MiddleRight;
            colPrecioVenta.DefaultCellStyle = estiloPrecioVenta;
            colPrecioVenta.HeaderText = "Precio prom. venta";
            colPrecioVenta.Name = "colPrecioVenta";
            colPrecioVenta.ReadOnly = true;
            estiloTotalVenta.Alignment = DataGridViewContentAlignment.MiddleRight;
            colTotalVenta.DefaultCellStyle = estiloTotalVenta;
            colTotalVenta.HeaderText = "Total venta";
            colTotalVenta.Name = "colTotalVenta";
            colTotalVenta.ReadOnly = true;
            estiloGanancia.Alignment = DataGridViewContentAlignment.MiddleRight;
            colGanancia.DefaultCellStyle = estiloGanancia;
            colGanancia.HeaderText = "Ganancia promedio";
            colGanancia.Name = "colGanancia";
            colGanancia.ReadOnly = true;
            btnBuscar.AutoSize = true;
            btnBuscar.BackColor = SystemColors.MenuHighlight;
            btnBuscar.Cursor = Cursors.Hand;
            btnBuscar.FlatAppearance.BorderSize = 0;
            btnBuscar.FlatStyle = FlatStyle.Flat;
            btnBuscar.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBuscar.ForeColor = Color.White;
            btnBuscar.Location = new Point(485, 44);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new Size(98, 27);
            btnBuscar.TabIndex = 1238;
            btnBuscar.Text = "Buscar";
            btnBuscar.UseVisualStyleBackColor = false;
            btnBuscar.Click += btnBuscar_Click;
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.GradientActiveCaption;
            ClientSize = new Size(1004, 642);
            Controls.Add(btnBuscar);
            Controls.Add(label2);
            Controls.Add(txtTotal);
            Controls.Add(dgvGanancias);
            Controls.Add(dtpHasta);
            Controls.Add(label1);
            Controls.Add(dtpDe);
            Controls.Add(label5);
            Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new Padding(4, 3, 4, 3);
            Name = "frmReporteGanancias";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Reporte de ganancias";
            Load += frmReporteGanancias_Load;
            ((ISupportInitialize)dgvGanancias).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
