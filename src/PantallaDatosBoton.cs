/*
 * Dialog that asks for the name and Title id of a newly drawn button. The caller passes the
 * existing Titles and the names already used, shows it modally, and reads the public text boxes
 * once it returns OK. Aceptar checks the name first, then that it is unique, then that the Title
 * exists. On the first failure it warns and refocuses the field, leaving the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

//La codificación de este archivo es: Unicode (UTF8 con firma).

namespace Generador_Codigo_HD_DVD
{
	/// <summary>
	/// Clase: La pantalla que pide el nombre y el Title de un nuevo botón creado.
	/// </summary>
	public class PantallaDatosBoton : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelNombre;
		public TextBox textBoxNombre;
		private System.Windows.Forms.Label labelTitle;
		public TextBox textBoxTitle;
		private System.Windows.Forms.Button botonAceptar;
		private System.Windows.Forms.Button botonCancelar;
		private System.Windows.Forms.ToolTip tooltip1;
		/// <summary>
		/// Holds the caller's collection itself, not a copy, and also serves as the Title box's
		/// autocomplete source.
		/// </summary>
		private AutoCompleteStringCollection coleccionTitles;	// Titles existentes.
		private List<string> nombresBotones;					// Nombres de los botones ya creados.

		#region Iniciar Componentes
		/// <summary>
		/// Desechar clases utilizadas.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Iniciar Componentes.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tooltip1 = new System.Windows.Forms.ToolTip(this.components);
			this.labelNombre = new System.Windows.Forms.Label();
			this.textBoxNombre = new System.Windows.Forms.TextBox();
			this.labelTitle = new System.Windows.Forms.Label();
			this.textBoxTitle = new System.Windows.Forms.TextBox();
			this.botonAceptar = new System.Windows.Forms.Button();
			this.botonCancelar = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tooltip1
			// 
			this.tooltip1.AutoPopDelay = 30000;
			this.tooltip1.InitialDelay = 100;
			this.tooltip1.IsBalloon = true;
			this.tooltip1.ReshowDelay = 100;
			this.tooltip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.tooltip1.ToolTipTitle = "Información";
			// 
			// labelNombre
			// 
			this.labelNombre.AutoSize = true;
			this.labelNombre.Location = new System.Drawing.Point(12, 15);
			this.labelNombre.Name = "labelNombre";
			this.labelNombre.Text = "Nombre del botón:";
			// 
			// textBoxNombre
			// 
			this.textBoxNombre.Location = new System.Drawing.Point(130, 12);
			this.textBoxNombre.Name = "textBoxNombre";
			this.textBoxNombre.Size = new System.Drawing.Size(180, 23);
			this.textBoxNombre.TabIndex = 0;
			this.tooltip1.SetToolTip(this.textBoxNombre, "Nombre del botón. No puede tener espacios ni caracteres especiales,\r\nni ser el de otro botón ya creado.");
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Location = new System.Drawing.Point(12, 47);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Text = "id del Title:";
			// 
			// textBoxTitle
			// 
			this.textBoxTitle.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.textBoxTitle.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.textBoxTitle.Location = new System.Drawing.Point(130, 44);
			this.textBoxTitle.Name = "textBoxTitle";
			this.textBoxTitle.Size = new System.Drawing.Size(180, 23);
			this.textBoxTitle.TabIndex = 1;
			this.tooltip1.SetToolTip(this.textBoxTitle, "id del <Title> al que pertenecerá el botón.");
			// 
			// botonAceptar
			// 
			this.botonAceptar.Location = new System.Drawing.Point(12, 80);
			this.botonAceptar.Name = "botonAceptar";
			this.botonAceptar.Size = new System.Drawing.Size(113, 23);
			this.botonAceptar.TabIndex = 2;
			this.botonAceptar.Text = "Aceptar";
			this.botonAceptar.UseVisualStyleBackColor = true;
			this.botonAceptar.Click += new System.EventHandler(this.Aceptar_Click);
			// 
			// botonCancelar
			// 
			this.botonCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.botonCancelar.Location = new System.Drawing.Point(197, 80);
			this.botonCancelar.Name = "botonCancelar";
			this.botonCancelar.Size = new System.Drawing.Size(113, 23);
			this.botonCancelar.TabIndex = 3;
			this.botonCancelar.Text = "Cancelar";
			this.tooltip1.SetToolTip(this.botonCancelar, "No se crea el botón.");
			this.botonCancelar.UseVisualStyleBackColor = true;
			// 
			// PantallaDatosBoton
			// 
			this.AcceptButton = this.botonAceptar;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this.CancelButton = this.botonCancelar;
			this.ClientSize = new System.Drawing.Size(322, 115);
			this.ControlBox = false;
			this.Controls.Add(this.botonCancelar);
			this.Controls.Add(this.botonAceptar);
			this.Controls.Add(this.textBoxTitle);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.textBoxNombre);
			this.Controls.Add(this.labelNombre);
			this.Name = "PantallaDatosBoton";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Escribe el nombre y el Title del botón...";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Recibe los Titles existentes, para el autocompletado y la comprobación, y los nombres de
		/// los botones ya creados.
		/// </summary>
		public PantallaDatosBoton(AutoCompleteStringCollection titles, List<string> nombres)
		{
			// Must run first, because textBoxTitle is only created inside InitializeComponent.
			InitializeComponent();
			coleccionTitles = titles;
			nombresBotones = nombres;
			textBoxTitle.AutoCompleteCustomSource = titles;
		}

		/// <summary>
		/// Comprueba el nombre y el Title; si son correctos se cierra con DialogResult.OK.
		/// </summary>
		void Aceptar_Click(object sender, System.EventArgs e)
		{
			string nombre = textBoxNombre.Text;

			// A false result from Detectar_Caracteres_Extranyos counts as an invalid name, just
			// like an empty name or one with a space.
			if (nombre.Length == 0 || nombre.Contains(" ") || !PantallaBienvenida.Detectar_Caracteres_Extranyos(nombre))
			{
				string mensaje1 = "El nombre del botón no puede estar vacío, tener espacios ni contener los caracteres:";
				string mensaje2 = "  . : / \\ * ” ? < > | - ! @ · # $ % € & ¬ ( ) = ' ¿ ¡ ^ ` [ ] + ¨ ´ { } , ; . : º ª ";
				MessageBox.Show(mensaje1 + mensaje2, "Error en el nombre del botón", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				textBoxNombre.Focus();
			}
			else if (nombresBotones.Contains(nombre))
			{
				// List<string>.Contains compares exactly and case-sensitively, so "Menu" and
				// "menu" count as different names.
				MessageBox.Show("Ya existe un botón con el nombre '" + nombre + "'. Escribe otro nombre.",
				                "Botón repetido", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				textBoxNombre.Focus();
			}
			else if (!coleccionTitles.Contains(textBoxTitle.Text))
			{
				// The typed id must match an existing Title exactly; an autocomplete suggestion
				// alone is not enough.
				MessageBox.Show("No existe un Title con id '" + textBoxTitle.Text + "'. Escribe el id de un Title que exista.",
				                "No existe Title", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				textBoxTitle.Focus();
			}
			else
			{
				// Setting DialogResult on a modal form closes it, so only this branch ends the
				// dialog with OK.
				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
