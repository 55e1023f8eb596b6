namespace Punto_venta
{
    partial class frmDetalleCredito
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvCorte = new System.Windows.Forms.DataGridView();
            this.col_id_venta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_totalventa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_pesos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_dolar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_tarjeta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_saldoagregado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_abono = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_saldofecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_usuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDetalle = new System.Windows.Forms.DataGridViewButtonColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTipoTransaccion = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDeudaActual = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCorte)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCorte
            // 
            this.dgvCorte.AllowUserToAddRows = false;
            this.dgvCorte.AllowUserToDeleteRows = false;
            this.dgvCorte.AllowUserToResizeRows = false;
            this.dgvCorte.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvCorte.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCorte.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_id_venta,
            this.col_tipo,
            this.col_totalventa,
            this.col_pesos,
            this.col_dolar,
            this.col_tarjeta,
            this.col_saldoagregado,
            this.col_abono,
            this.col_fecha,
            this.col_saldofecha,
            this.col_usuario,
            this.colDetalle});
            this.dgvCorte.Location = new System.Drawing.Point(50, 100);
            this.dgvCorte.MultiSelect = false;
            this.dgvCorte.Name = "dgvCorte";
            this.dgvCorte.ReadOnly = true;
            this.dgvCorte.RowHeadersVisible = false;
            this.dgvCorte.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvCorte.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCorte.Size = new System.Drawing.Size(930, 266);
            this.dgvCorte.TabIndex = 1093;
            this.dgvCorte.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCorte_CellContentClick);
            // 
            // col_id_venta
            // 
            this.col_id_venta.HeaderText = "idVenta";
            this.col_id_venta.Name = "col_id_venta";
            this.col_id_venta.ReadOnly = true;
            this.col_id_venta.Visible = false;
            // 
            // col_tipo
            // 
            this.col_tipo.HeaderText = "Tipo transacción";
            this.col_tipo.Name = "col_tipo";
            this.col_tipo.ReadOnly = true;
            // 
            // col_totalventa
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.col_totalventa.DefaultCellStyle = dataGridViewCellStyle1;
            this.col_totalventa.HeaderText = "Total venta";
            this.col_totalventa.Name = "col_totalventa";
            this.col_totalventa.ReadOnly = true;
            this.col_totalventa.Width = 80;
            // 
            // col_pesos
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.col_pesos.DefaultCellStyle = dataGridViewCellStyle2;
            this.col_pesos.HeaderText = "Pesos";
            this.col_pesos.Name = "col_pesos";
            this.col_pesos.ReadOnly = true;
            this.col_pesos.Width = 80;
            // 
            // col_dolar
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.col_dolar.DefaultCellStyle = dataGridViewCellStyle3;
            this.col_dolar.HeaderText = "Dólar";
            this.col_dolar.Name = "col_dolar";
            this.col_dolar.ReadOnly = true;
            this.col_dolar.Width = 80;
            // 
            // col_tarjeta
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.col_tarjeta.DefaultCellStyle = dataGridViewCellStyle4;
            this.col_tarjeta.HeaderText = "Tarjeta";
            this.col_tarjeta.Name = "col_tarjeta";
            this.col_tarjeta.ReadOnly = true;
            this.col_tarjeta.Width = 80;
            // 
            // col_saldoagregado
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.col_saldoagregado.DefaultCellStyle = dataGridViewCellStyle5;
            this.col_saldoagregado.HeaderText = "Crédito";
            this.col_saldoagregado.Name = "col_saldoagregado";
            this.col_saldoagregado.ReadOnly = true;
            this.col_saldoagregado.Width = 80;
            // 
            // col_abono
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.col_abono.DefaultCellStyle = dataGridViewCellStyle6;
            this.col_abono.HeaderText = "Abono";
            this.col_abono.Name = "col_abono";
            this.col_abono.ReadOnly = true;
            this.col_abono.Width = 80;
            // 
            // col_fecha
            // 
            this.col_fecha.HeaderText = "Fecha";
            this.col_fecha.Name = "col_fecha";
            this.col_fecha.ReadOnly = true;
            this.col_fecha.Width = 120;
            // 
            // col_saldofecha
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.col_saldofecha.DefaultCellStyle = dataGridViewCellStyle7;
            this.col_saldofecha.HeaderText = "Saldo a la fecha";
            this.col_saldofecha.Name = "col_saldofecha";
            this.col_saldofecha.ReadOnly = true;
            this.col_saldofecha.Width = 80;
            // 
            // col_usuario
            // 
            this.col_usuario.HeaderText = "Usuario";
            this.col_usuario.Name = "col_usuario";
            this.col_usuario.ReadOnly = true;
            // 
            // colDetalle
            // 
            this.colDetalle.HeaderText = "Detalle";
            this.colDetalle.Name = "colDetalle";
            this.colDetalle.ReadOnly = true;
            this.colDetalle.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDetalle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colDetalle.Width = 50;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(50, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 15);
            this.label3.TabIndex = 1132;
            this.label3.Text = "Tipo transacción";
            // 
            // cmbTipoTransaccion
            // 
            this.cmbTipoTransaccion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoTransaccion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbTipoTransaccion.FormattingEnabled = true;
            this.cmbTipoTransaccion.ItemHeight = 13;
            this.cmbTipoTransaccion.Location = new System.Drawing.Point(50, 70);
            this.cmbTipoTransaccion.Name = "cmbTipoTransaccion";
            this.cmbTipoTransaccion.Size = new System.Drawing.Size(200, 21);
            this.cmbTipoTransaccion.TabIndex = 1133;
            this.cmbTipoTransaccion.SelectedIndexChanged += new System.EventHandler(this.cmbTipoTransaccion_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(270, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 15);
            this.label1.TabIndex = 1135;
            this.label1.Text = "Deuda actual";
            // 
            // txtDeudaActual
            // 
            this.txtDeudaActual.Location = new System.Drawing.Point(270, 70);
            this.txtDeudaActual.Name = "txtDeudaActual";
            this.txtDeudaActual.ReadOnly = true;
            this.txtDeudaActual.Size = new System.Drawing.Size(200, 20);
            this.txtDeudaActual.TabIndex = 1134;
            this.txtDeudaActual.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmDetalleCredito
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(1038, 432);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDeudaActual);
            this.Controls.Add(this.cmbTipoTransaccion);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dgvCorte);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmDetalleCredito";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Detalle del crédito";
            this.Load += new System.EventHandler(this.frmDetalleCredito_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCorte)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvCorte;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_id_venta;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_tipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_totalventa;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_pesos;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_dolar;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_tarjeta;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_saldoagregado;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_abono;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_fecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_saldofecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_usuario;
        private System.Windows.Forms.DataGridViewButtonColumn colDetalle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbTipoTransaccion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDeudaActual;
    }
}
