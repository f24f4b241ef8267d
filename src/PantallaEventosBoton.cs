/*
 * Provides a dialog for choosing whether a new button gets focus and click appearance events. The
 * caller reads the public checkBoxFoco, checkBoxClick and revisado fields afterwards. Both action
 * buttons hide the window rather than close it, set revisado to true and show a confirmation
 * message. The cancel path clears both check boxes first.
 */
using System; 
using System.Windows.Forms; 
using System.Drawing; 
using System.ComponentModel; 
using System.Media; 

//La codificación de este archivo es: Unicode (UTF8 con firma).

namespace Generador_Codigo_HD_DVD
{
	/// <summary>
	/// Clase: La pantalla que permite seleccionar los eventos de teclado a añadir a nuevo botón creado.
	/// </summary>
    public class PantallaEventosBoton : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
		/// <summary>
		/// Starts false. Only the two button handlers set it to true, and nothing here resets it.
		/// </summary>
		public bool revisado; //Booleana para saber si ya se han revisado los eventos a añadir.
		public CheckBox checkBoxFoco;
		private System.Windows.Forms.Button button1;
		public CheckBox checkBoxClick;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.ToolTip tooltip1;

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
		private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PantallaEventosBoton));
        this.tooltip1 = new System.Windows.Forms.ToolTip(this.components);
        this.checkBoxFoco = new System.Windows.Forms.CheckBox();
        this.button1 = new System.Windows.Forms.Button();
        this.checkBoxClick = new System.Windows.Forms.CheckBox();
        this.button2 = new System.Windows.Forms.Button();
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
        // checkBoxFoco
        // 
        this.checkBoxFoco.AutoSize = true;
        this.checkBoxFoco.Location = new System.Drawing.Point(43, 12);
        this.checkBoxFoco.Name = "checkBoxFoco";
        this.checkBoxFoco.Size = new System.Drawing.Size(50, 19);
        this.checkBoxFoco.TabIndex = 25;
        this.checkBoxFoco.Text = "Foco";
        this.tooltip1.SetToolTip(this.checkBoxFoco, "El botón cambia de apariencia cuando tiene el foco.");
        this.checkBoxFoco.UseVisualStyleBackColor = true;
        // 
        // button1
        // 
        this.button1.Location = new System.Drawing.Point(12, 55);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(113, 23);
        this.button1.TabIndex = 28;
        this.button1.Text = "Añadir eventos...";
        this.tooltip1.SetToolTip(this.button1, resources.GetString("button1.ToolTip"));
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new System.EventHandler(this.Anyadir_Click);
        // 
        // checkBoxClick
        // 
        this.checkBoxClick.AutoSize = true;
        this.checkBoxClick.Location = new System.Drawing.Point(225, 12);
        this.checkBoxClick.Name = "checkBoxClick";
        this.checkBoxClick.Size = new System.Drawing.Size(52, 19);
        this.checkBoxClick.TabIndex = 27;
        this.checkBoxClick.Text = "Click";
        this.tooltip1.SetToolTip(this.checkBoxClick, "El botón cambia de apariencia cuando se hace click sobre él.");
        this.checkBoxClick.UseVisualStyleBackColor = true;
        // 
        // button2
        // 
        this.button2.Location = new System.Drawing.Point(181, 55);
        this.button2.Name = "button2";
        this.button2.Size = new System.Drawing.Size(131, 23);
        this.button2.TabIndex = 29;
        this.button2.Text = "No añadir eventos...";
        this.tooltip1.SetToolTip(this.button2, "No se añade ninguno de los eventos.");
        this.button2.UseVisualStyleBackColor = true;
        this.button2.Click += new System.EventHandler(this.Cancelar_Click);
        // 
        // PantallaEventosBoton
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.AutoSize = true;
        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
        this.ClientSize = new System.Drawing.Size(322, 90);
        this.ControlBox = false;
        this.Controls.Add(this.button2);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.checkBoxClick);
        this.Controls.Add(this.checkBoxFoco);
        this.Name = "PantallaEventosBoton";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Escoge los eventos a añadir al botón...";
        this.ResumeLayout(false);
        this.PerformLayout();

        }
        #endregion

		#region Inicio de "ventana de generación" y eventos. :
		public PantallaEventosBoton() //Al iniciar los componentes...
		{
			InitializeComponent(); //Iniciar componentes.
		}
		#endregion

		void Cancelar_Click(object sender, System.EventArgs e)//No añadir ningún evento.
		{
			// Hidden rather than closed, so the instance and its check boxes remain readable by
			// the caller.
			this.Visible=false; //Ocultar pantalla emergente...
			// Cleared before revisado is set, so a caller that sees revisado as true also sees no
			// events chosen.
			checkBoxClick.Checked=false; //No añadir eventos...
			checkBoxFoco.Checked=false; //No añadir eventos...
			revisado=true;
			MessageBox.Show("Ya puedes guardar el botón.","Correcto",MessageBoxButtons.OK,MessageBoxIcon.None);
		}

		void Anyadir_Click(object sender, System.EventArgs e)//Ocultar la ventana
		{
			// The check boxes are left exactly as the user set them.
			this.Visible=false;//Ocultar pantalla de configuración...
			revisado=true;
			MessageBox.Show("Ya puedes guardar el botón.","Correcto",MessageBoxButtons.OK,MessageBoxIcon.None);
		}
    }
}
