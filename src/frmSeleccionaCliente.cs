/*
 * Lets the user pick a client of the session's account from a searchable grid. The caller passes
 * in a Cliente object. Clicking a row's content copies that row's id, name, phone, email and debt
 * into the object and closes the form, so the caller reads the choice from that same object
 * afterwards. llenagridClientes builds the query from the account id plus optional filters and
 * refills the grid. It runs with no filters on load and with the three text boxes on each search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Punto_venta
{
    public class frmSeleccionaCliente : Form
    {
        private TextBox txtCorreo;
        private Label label3;
        private Button btnBuscar;
        private DataGridView dgvClientes;
        private TextBox txtTelefono;
        private TextBox txtNombre;
        private Label label2;
        private Label label1;
        private DataGridViewTextBoxColumn colIdCliente;
        private DataGridViewTextBoxColumn colNombre;
        private DataGridViewTextBoxColumn colTelefono;
        private DataGridViewTextBoxColumn col_correo;
        private DataGridViewTextBoxColumn colAdeudo;
        private DataGridViewButtonColumn colSeleccionar;
        private Conexion objConexion = new Conexion();
        private DatosSesion objSesion = null;
        /// <summary>
        /// Object owned by the caller that receives the selected client; it stays unchanged if the
        /// form closes without a row click.
        /// </summary>
        private Cliente objCliente = null;
        private IContainer components = null;

        public frmSeleccionaCliente(DatosSesion objSesion, Cliente cliente)
        {
            InitializeComponent();
            this.objSesion = objSesion;
            objCliente = cliente;
        }

        private void frmSeleccionaCliente_Load(object sender, EventArgs e)
        {
            Utilerias.alteracolorfilasGrid(dgvClientes);
            llenagridClientes("", "", "");
        }

        /// <summary>
        /// Each non-empty argument adds an and-joined like '%text%' condition, so filters narrow
        /// together and empty ones are skipped; with all three empty, every client of the account
        /// is listed. Each value goes through MySqlHelper.EscapeString before it is placed inside
        /// the quotes.
        /// </summary>
        private void llenagridClientes(string cliente, string telefono, string correo)
        {
            dgvClientes.Rows.Clear();
            try
            {
                string query = "SELECT cli_id_cliente,cli_nombre,cli_telefono,cli_deuda,cli_correo FROM clientes_o where cli_id_cuenta=" + objSesion.Idcuenta;
                if (cliente != "")
                {
                    query = query + " and cli_nombre like '%" + MySqlHelper.EscapeString(cliente) + "%'";
                }
                if (telefono != "")
                {
                    query = query + " and cli_telefono like '%" + MySqlHelper.EscapeString(telefono) + "%'";
                }
                if (correo != "")
                {
                    query = query + " and cli_correo like '%" + MySqlHelper.EscapeString(correo) + "%'";
                }
                query += " order by cli_nombre";
                List<Cliente> clientes = objConexion.consultaClientes(query);
                // Five values fill the first five columns; the button column gets no value.
                string[] fila = new string[5];
                foreach (Cliente item in clientes)
                {
                    fila[0] = item.IdCliente;
                    fila[1] = item.Nombrecliente;
                    fila[2] = item.Telefonocliente;
                    fila[3] = item.Correo;
                    // Debt is shown as text through Utilerias.toDecimal, and the click handler
                    // parses that text back.
                    fila[4] = Utilerias.toDecimal(item.Deuda);
                    dgvClientes.Rows.Add(fila);
                }
                dgvClientes.ClearSelection();
            }
            catch (Exception e)
            {
                Console.WriteLine(GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + e.ToString());
                LogController.WriteLog(GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "." + e.ToString());
            }
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            llenagridClientes(txtNombre.Text, txtTelefono.Text, txtCorreo.Text);
        }

        private void dgvClientes_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and have no client row behind them.
            if (e.RowIndex < 0)
                return;

            objCliente.IdCliente = dgvClientes.Rows[e.RowIndex].Cells["colIdCliente"].Value.ToString();
            objCliente.Nombrecliente = dgvClientes.Rows[e.RowIndex].Cells["colNombre"].Value.ToString();
            objCliente.Telefonocliente = dgvClientes.Rows[e.RowIndex].Cells["colTelefono"].Value.ToString();
            objCliente.Correo = dgvClientes.Rows[e.RowIndex].Cells["col_correo"].Value.ToString();
            // The debt is read from the formatted cell text, so it carries only the precision
            // shown in the grid.
            objCliente.Deuda = Utilerias.parseaadecimal(dgvClientes.Rows[e.RowIndex].Cells["colAdeudo"].Value.ToString());
            Close();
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
        /// colIdCliente is hidden but still holds the id that the click handler reads by column
        /// name.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle estiloAdeudo = new DataGridViewCellStyle();
            txtCorreo = new TextBox();
            label3 = new Label();
            btnBuscar = new Button();
            dgvClientes = new DataGridView();
            colIdCliente = new DataGridViewTextBoxColumn();
            colNombre = new DataGridViewTextBoxColumn();
            colTelefono = new DataGridViewTextBoxColumn();
            col_correo = new DataGridViewTextBoxColumn();
            colAdeudo = new DataGridViewTextBoxColumn();
            colSeleccionar = new DataGridViewButtonColumn();
            txtTelefono = new TextBox();
            txtNombre = new TextBox();
            label2 = new Label();
            label1 = new Label();
            ((ISupportInitialize)dgvClientes).BeginInit();
            SuspendLayout();
            txtCorreo.Location = new Point(60, 150);
            txtCorreo.MaxLength = 100;
            txtCorreo.Name = "txtCorreo";
            txtCorreo.Size = new Size(200, 21);
            txtCorreo.TabIndex = 17;
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.Location = new Point(60, 130);
            label3.Name = "label3";
            label3.Size = new Size(50, 15);
            label3.TabIndex = 21;
            label3.Text = "Correo";
            btnBuscar.BackColor = Color.FromArgb(33, 150, 243);
            btnBuscar.Cursor = Cursors.Hand;
            btnBuscar.FlatAppearance.BorderSize = 0;
            btnBuscar.FlatStyle = FlatStyle.Flat;
            btnBuscar.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnBuscar.ForeColor = Color.White;
            btnBuscar.Location = new Point(60, 181);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new Size(98, 27);
            btnBuscar.TabIndex = 18;
            btnBuscar.Text = "Buscar";
            btnBuscar.UseVisualStyleBackColor = false;
            btnBuscar.Click += btnBuscar_Click;
            dgvClientes.AllowUserToAddRows = false;
            dgvClientes.AllowUserToDeleteRows = false;
            dgvClientes.AllowUserToResizeColumns = false;
            dgvClientes.AllowUserToResizeRows = false;
            dgvClientes.BackgroundColor = SystemColors.ButtonHighlight;
            dgvClientes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvClientes.Columns.AddRange(new DataGridViewColumn[] { colIdCliente, colNombre, colTelefono, col_correo, colAdeudo, colSeleccionar });
            dgvClientes.Location = new Point(60, 222);
            dgvClientes.Name = "dgvClientes";
            dgvClientes.ReadOnly = true;
            dgvClientes.RowHeadersVisible = false;
            dgvClientes.ScrollBars = ScrollBars.Vertical;
            dgvClientes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvClientes.Size = new Size(500, 257);
            dgvClientes.TabIndex = 20;
            dgvClientes.CellContentClick += dgvClientes_CellContentClick;
            colIdCliente.HeaderText = "IdCliente";
            colIdCliente.Name = "colIdCliente";
            colIdCliente.ReadOnly = true;
            colIdCliente.Visible = false;
            colNombre.HeaderText = "Nombre";
            colNombre.Name = "colNombre";
            colNombre.ReadOnly = true;
            colNombre.Width = 150;
            colTelefono.HeaderText = "Telefono";
            colTelefono.Name = "colTelefono";
            colTelefono.ReadOnly = true;
            col_correo.HeaderText = "Correo";
            col_correo.Name = "col_correo";
            col_correo.ReadOnly = true;
            estiloAdeudo.Alignment = DataGridViewContentAlignment.MiddleRight;
            colAdeudo.DefaultCellStyle = estiloAdeudo;
            colAdeudo.HeaderText = "Deuda";
            colAdeudo.Name = "colAdeudo";
            colAdeudo.ReadOnly = true;
            colSeleccionar.HeaderText = "Selecc.";
            colSeleccionar.Name = "colSeleccionar";
            colSeleccionar.ReadOnly = true;
            colSeleccionar.Width = 50;
            txtTelefono.Location = new Point(60, 100);
            txtTelefono.MaxLength = 20;
            txtTelefono.Name = "txtTelefono";
            txtTelefono.Size = new Size(200, 21);
            txtTelefono.TabIndex = 16;
            txtNombre.Location = new Point(60, 50);
            txtNombre.MaxLength = 50;
            txtNombre.Name = "txtNombre";
            txtNombre.Size = new Size(200, 21);
            txtNombre.TabIndex = 14;
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.Location = new Point(60, 80);
            label2.Name = "label2";
            label2.Size = new Size(63, 15);
            label2.TabIndex = 15;
            label2.Text = "Teléfono";
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(60, 30);
            label1.Name = "label1";
            label1.Size = new Size(64, 15);
            label1.TabIndex = 13;
            label1.Text = "*Nombre";
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.GradientActiveCaption;
            ClientSize = new Size(638, 530);
            Controls.Add(txtCorreo);
            Controls.Add(label3);
            Controls.Add(btnBuscar);
            Controls.Add(dgvClientes);
            Controls.Add(txtTelefono);
            Controls.Add(txtNombre);
            Controls.Add(label2);
            Controls.Add(label1);
            Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new Padding(4, 3, 4, 3);
            Name = "frmSeleccionaCliente";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Clientes";
            Load += frmSeleccionaCliente_Load;
            ((ISupportInitialize)dgvClientes).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
