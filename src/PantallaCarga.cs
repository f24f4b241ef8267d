using System;
using System.Windows.Forms;
using System.Drawing;

//La codificación de este archivo es: Unicode (UTF8 con firma).

namespace Generador_Codigo_HD_DVD
{
	/// <summary>
	/// Clase: La pantalla que se muestra mientras se abre un proyecto.
	/// </summary>
	public class PantallaCarga : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelCargando;

		#region Iniciar Componentes
		/// <summary>
		/// Iniciar Componentes.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelCargando = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelCargando
			// 
			this.labelCargando.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelCargando.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.labelCargando.Name = "labelCargando";
			this.labelCargando.Text = "Cargando el proyecto, espera por favor...";
			this.labelCargando.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PantallaCarga
			// 
			this.BackColor = System.Drawing.Color.LemonChiffon;
			this.ClientSize = new System.Drawing.Size(380, 90);
			this.ControlBox = false;
			this.Controls.Add(this.labelCargando);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "PantallaCarga";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Cargando...";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion

		public PantallaCarga()
		{
			InitializeComponent();
		}
	}
}
