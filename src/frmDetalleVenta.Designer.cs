using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Punto_venta
{
    partial class frmDetalleVenta
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvDetalleSolo = new System.Windows.Forms.DataGridView();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdArticulo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecioFinal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdDetalleVenta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevolucion = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalleSolo)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDetalleSolo
            // 
            this.dgvDetalleSolo.AllowUserToAddRows = false;
            this.dgvDetalleSolo.AllowUserToDeleteRows = false;
            this.dgvDetalleSolo.AllowUserToResizeColumns = false;
            this.dgvDetalleSolo.AllowUserToResizeRows = false;
            this.dgvDetalleSolo.BackgroundColor = System.Drawing.Color.White;
            this.dgvDetalleSolo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetalleSolo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDescripcion,
            this.colPrecio,
            this.colIdArticulo,
            this.colDescuento,
            this.colPrecioFinal,
            this.colEstatus,
            this.colIdDetalleVenta,
            this.colDevolucion});
            this.dgvDetalleSolo.Location = new System.Drawing.Point(50, 30);
            this.dgvDetalleSolo.Name = "dgvDetalleSolo";
            this.dgvDetalleSolo.ReadOnly = true;
            this.dgvDetalleSolo.RowHeadersVisible = false;
            this.dgvDetalleSolo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvDetalleSolo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetalleSolo.Size = new System.Drawing.Size(650, 400);
            this.dgvDetalleSolo.TabIndex = 1;
            this.dgvDetalleSolo.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetalleSolo_CellContentClick);
            // 
            // colDescripcion
            // 
            this.colDescripcion.HeaderText = "Descripción";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.ReadOnly = true;
            this.colDescripcion.Width = 297;
            // 
            // colPrecio
            // 
            this.colPrecio.HeaderText = "Precio";
            this.colPrecio.Name = "colPrecio";
            this.colPrecio.ReadOnly = true;
            // 
            // colIdArticulo
            // 
            this.colIdArticulo.HeaderText = "IdArticulo";
            this.colIdArticulo.Name = "colIdArticulo";
            this.colIdArticulo.ReadOnly = true;
            this.colIdArticulo.Visible = false;
            // 
            // colDescuento
            // 
            this.colDescuento.HeaderText = "Descuento";
            this.colDescuento.Name = "colDescuento";
            this.colDescuento.ReadOnly = true;
            // 
            // colPrecioFinal
            // 
            this.colPrecioFinal.HeaderText = "Total";
            this.colPrecioFinal.Name = "colPrecioFinal";
            this.colPrecioFinal.ReadOnly = true;
            // 
            // colEstatus
            // 
            this.colEstatus.HeaderText = "Estatus";
            this.colEstatus.Name = "colEstatus";
            this.colEstatus.ReadOnly = true;
            this.colEstatus.Visible = false;
            // 
            // colIdDetalleVenta
            // 
            this.colIdDetalleVenta.HeaderText = "idDetalleVenta";
            this.colIdDetalleVenta.Name = "colIdDetalleVenta";
            this.colIdDetalleVenta.ReadOnly = true;
            this.colIdDetalleVenta.Visible = false;
            // 
            // colDevolucion
            // 
            this.colDevolucion.HeaderText = "Devoluc.";
            this.colDevolucion.Name = "colDevolucion";
            this.colDevolucion.ReadOnly = true;
            this.colDevolucion.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDevolucion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colDevolucion.Width = 50;
            // 
            // frmDetalleVenta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(759, 470);
            this.Controls.Add(this.dgvDetalleSolo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmDetalleVenta";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Detalle de venta";
            this.Load += new System.EventHandler(this.frmDetalleVenta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalleSolo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DataGridView dgvDetalleSolo;
        private DataGridViewTextBoxColumn colDescripcion;
        private DataGridViewTextBoxColumn colPrecio;
        private DataGridViewTextBoxColumn colIdArticulo;
        private DataGridViewTextBoxColumn colDescuento;
        private DataGridViewTextBoxColumn colPrecioFinal;
        private DataGridViewTextBoxColumn colEstatus;
        private DataGridViewTextBoxColumn colIdDetalleVenta;
        private DataGridViewButtonColumn colDevolucion;
    }
}
