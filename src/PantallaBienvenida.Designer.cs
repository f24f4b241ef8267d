namespace Generador_Codigo_HD_DVD
{
	partial class PantallaBienvenida
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolTip tooltip1;
		private System.Windows.Forms.Button botonNuevoProyecto;
		private System.Windows.Forms.Button botonProyectoExistente;
		private System.Windows.Forms.Label labelNuevoProyecto;
		private System.Windows.Forms.Label labelProyectoExistente;
		private System.Windows.Forms.TextBox textBoxNombreProyecto;
		private System.Windows.Forms.Label labelNombreProyecto;
		private System.Windows.Forms.Label labelImagen;
		private System.Windows.Forms.TextBox textBoxImagen;
		private System.Windows.Forms.Button botonExaminarImagen;
		private System.Windows.Forms.Button botonContinuarProyectoExistente;
		private System.Windows.Forms.Button botonExaminarProyecto;
		private System.Windows.Forms.Button botonContinuarNuevoProyecto;
		private System.Windows.Forms.Label labelNombreProyecto2;
		private System.Windows.Forms.TextBox textBoxNombreProyecto2;
		private System.Windows.Forms.PictureBox pictureBoxInfo;
		private System.Windows.Forms.Button botonDirectorio;
		private System.Windows.Forms.TextBox textBoxDirectorio;
		private System.Windows.Forms.Label labelDirectorio;

		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PantallaBienvenida));
			this.tooltip1 = new System.Windows.Forms.ToolTip(this.components);
			this.botonNuevoProyecto = new System.Windows.Forms.Button();
			this.botonProyectoExistente = new System.Windows.Forms.Button();
			this.labelImagen = new System.Windows.Forms.Label();
			this.botonExaminarImagen = new System.Windows.Forms.Button();
			this.botonExaminarProyecto = new System.Windows.Forms.Button();
			this.textBoxImagen = new System.Windows.Forms.TextBox();
			this.pictureBoxInfo = new System.Windows.Forms.PictureBox();
			this.botonDirectorio = new System.Windows.Forms.Button();
			this.textBoxDirectorio = new System.Windows.Forms.TextBox();
			this.botonContinuarProyectoExistente = new System.Windows.Forms.Button();
			this.botonContinuarNuevoProyecto = new System.Windows.Forms.Button();
			this.labelNombreProyecto = new System.Windows.Forms.Label();
			this.labelNuevoProyecto = new System.Windows.Forms.Label();
			this.labelProyectoExistente = new System.Windows.Forms.Label();
			this.textBoxNombreProyecto = new System.Windows.Forms.TextBox();
			this.labelNombreProyecto2 = new System.Windows.Forms.Label();
			this.textBoxNombreProyecto2 = new System.Windows.Forms.TextBox();
			this.labelDirectorio = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).BeginInit();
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
			// botonNuevoProyecto
			// 
			this.botonNuevoProyecto.Image = ((System.Drawing.Image)(resources.GetObject("botonNuevoProyecto.Image")));
			this.botonNuevoProyecto.Location = new System.Drawing.Point(27, 65);
			this.botonNuevoProyecto.Name = "botonNuevoProyecto";
			this.botonNuevoProyecto.Size = new System.Drawing.Size(251, 307);
			this.botonNuevoProyecto.TabIndex = 0;
			this.tooltip1.SetToolTip(this.botonNuevoProyecto, "Abre un nuevo proyecto, al que se le asigna un nombre, una imagen y un directorio o carpeta.");
			this.botonNuevoProyecto.UseVisualStyleBackColor = true;
			this.botonNuevoProyecto.Click += new System.EventHandler(this.Mostrar_Controles_Nuevo_Proyecto);
			// 
			// botonProyectoExistente
			// 
			this.botonProyectoExistente.Image = ((System.Drawing.Image)(resources.GetObject("botonProyectoExistente.Image")));
			this.botonProyectoExistente.Location = new System.Drawing.Point(315, 65);
			this.botonProyectoExistente.Name = "botonProyectoExistente";
			this.botonProyectoExistente.Size = new System.Drawing.Size(251, 307);
			this.botonProyectoExistente.TabIndex = 1;
			this.tooltip1.SetToolTip(this.botonProyectoExistente, "Abre un proyecto existente, creado con anterioridad.");
			this.botonProyectoExistente.UseVisualStyleBackColor = true;
			this.botonProyectoExistente.Click += new System.EventHandler(this.Mostrar_Controles_Proyecto_Existente);
			// 
			// labelImagen
			// 
			this.labelImagen.AutoSize = true;
			this.labelImagen.Location = new System.Drawing.Point(6, 533);
			this.labelImagen.Name = "labelImagen";
			this.labelImagen.Size = new System.Drawing.Size(147, 15);
			this.labelImagen.TabIndex = 7;
			this.labelImagen.Text = "Imagen del proyecto (16:9):";
			this.tooltip1.SetToolTip(this.labelImagen, "Imagen que tendrá el nuevo proyecto. Debe ser una imagen con una relación de 16:9.\r\nAlgunos tamaños de imagen que cumplen esta relación son 1920x1080, 1280x720, 1024x576,\r\nentre otros.");
			this.labelImagen.Visible = false;
			// 
			// botonExaminarImagen
			// 
			this.botonExaminarImagen.Location = new System.Drawing.Point(484, 528);
			this.botonExaminarImagen.Name = "botonExaminarImagen";
			this.botonExaminarImagen.Size = new System.Drawing.Size(75, 23);
			this.botonExaminarImagen.TabIndex = 9;
			this.botonExaminarImagen.Text = "&Examinar...";
			this.tooltip1.SetToolTip(this.botonExaminarImagen, resources.GetString("botonExaminarImagen.ToolTip"));
			this.botonExaminarImagen.UseVisualStyleBackColor = true;
			this.botonExaminarImagen.Visible = false;
			this.botonExaminarImagen.Click += new System.EventHandler(this.Abrir_Nueva_Imagen);
			// 
			// botonExaminarProyecto
			// 
			this.botonExaminarProyecto.Location = new System.Drawing.Point(421, 443);
			this.botonExaminarProyecto.Name = "botonExaminarProyecto";
			this.botonExaminarProyecto.Size = new System.Drawing.Size(75, 23);
			this.botonExaminarProyecto.TabIndex = 11;
			this.botonExaminarProyecto.Text = "&Examinar...";
			this.tooltip1.SetToolTip(this.botonExaminarProyecto, "(ALT + E) Busca el archivo .proyectohddvd que contiene los datos de un proyecto existente.");
			this.botonExaminarProyecto.UseVisualStyleBackColor = true;
			this.botonExaminarProyecto.Visible = false;
			this.botonExaminarProyecto.Click += new System.EventHandler(this.Abrir_Proyecto_Existente);
			// 
			// textBoxImagen
			// 
			this.textBoxImagen.Location = new System.Drawing.Point(168, 528);
			this.textBoxImagen.Name = "textBoxImagen";
			this.textBoxImagen.ReadOnly = true;
			this.textBoxImagen.Size = new System.Drawing.Size(301, 23);
			this.textBoxImagen.TabIndex = 8;
			this.tooltip1.SetToolTip(this.textBoxImagen, "Imagen que tendrá el nuevo proyecto. Debe ser una imagen con una relación de 16:9.\r\nAlgunos tamaños de imagen que cumplen esta relación son 1920x1080, 1280x720, 1024x576,\r\nentre otros.");
			this.textBoxImagen.Visible = false;
			// 
			// pictureBoxInfo
			// 
			this.pictureBoxInfo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxInfo.Image")));
			this.pictureBoxInfo.Location = new System.Drawing.Point(572, 600);
			this.pictureBoxInfo.Name = "pictureBoxInfo";
			this.pictureBoxInfo.Size = new System.Drawing.Size(17, 20);
			this.pictureBoxInfo.TabIndex = 15;
			this.pictureBoxInfo.TabStop = false;
			this.tooltip1.SetToolTip(this.pictureBoxInfo, resources.GetString("pictureBoxInfo.ToolTip"));
			this.pictureBoxInfo.Visible = false;
			this.pictureBoxInfo.Click += new System.EventHandler(this.Evento_Mostrar_Ayuda);
			// 
			// botonDirectorio
			// 
			this.botonDirectorio.Location = new System.Drawing.Point(484, 501);
			this.botonDirectorio.Name = "botonDirectorio";
			this.botonDirectorio.Size = new System.Drawing.Size(75, 23);
			this.botonDirectorio.TabIndex = 16;
			this.botonDirectorio.Text = "&Buscar...";
			this.tooltip1.SetToolTip(this.botonDirectorio, "(ALT + B) Busca o elige la carpeta o directorio donde se guardará el proyecto");
			this.botonDirectorio.UseVisualStyleBackColor = true;
			this.botonDirectorio.Visible = false;
			this.botonDirectorio.Click += new System.EventHandler(this.Evento_Crear_Carpeta_Proyecto);
			// 
			// textBoxDirectorio
			// 
			this.textBoxDirectorio.Location = new System.Drawing.Point(168, 501);
			this.textBoxDirectorio.Name = "textBoxDirectorio";
			this.textBoxDirectorio.ReadOnly = true;
			this.textBoxDirectorio.Size = new System.Drawing.Size(299, 23);
			this.textBoxDirectorio.TabIndex = 17;
			this.tooltip1.SetToolTip(this.textBoxDirectorio, "Busca o elige la carpeta donde se guardará el proyecto.");
			this.textBoxDirectorio.Visible = false;
			// 
			// botonContinuarProyectoExistente
			// 
			this.botonContinuarProyectoExistente.Location = new System.Drawing.Point(267, 558);
			this.botonContinuarProyectoExistente.Name = "botonContinuarProyectoExistente";
			this.botonContinuarProyectoExistente.Size = new System.Drawing.Size(75, 23);
			this.botonContinuarProyectoExistente.TabIndex = 10;
			this.botonContinuarProyectoExistente.Text = "&Continuar";
			this.tooltip1.SetToolTip(this.botonContinuarProyectoExistente, "(ALT + C) Continuar...");
			this.botonContinuarProyectoExistente.UseVisualStyleBackColor = true;
			this.botonContinuarProyectoExistente.Visible = false;
			this.botonContinuarProyectoExistente.Click += new System.EventHandler(this.Evento_Generar_Proyecto_Existente);
			// 
			// botonContinuarNuevoProyecto
			// 
			this.botonContinuarNuevoProyecto.Location = new System.Drawing.Point(267, 588);
			this.botonContinuarNuevoProyecto.Name = "botonContinuarNuevoProyecto";
			this.botonContinuarNuevoProyecto.Size = new System.Drawing.Size(75, 23);
			this.botonContinuarNuevoProyecto.TabIndex = 12;
			this.botonContinuarNuevoProyecto.Text = "&Continuar";
			this.tooltip1.SetToolTip(this.botonContinuarNuevoProyecto, "(ALT + C) Continuar...");
			this.botonContinuarNuevoProyecto.UseVisualStyleBackColor = true;
			this.botonContinuarNuevoProyecto.Visible = false;
			this.botonContinuarNuevoProyecto.Click += new System.EventHandler(this.Evento_Generar_Nuevo_Proyecto);
			// 
			// labelNombreProyecto
			// 
			this.labelNombreProyecto.AutoSize = true;
			this.labelNombreProyecto.Location = new System.Drawing.Point(38, 477);
			this.labelNombreProyecto.Name = "labelNombreProyecto";
			this.labelNombreProyecto.Size = new System.Drawing.Size(116, 15);
			this.labelNombreProyecto.TabIndex = 5;
			this.labelNombreProyecto.Text = "Nombre del proyecto:";
			this.labelNombreProyecto.Visible = false;
			// 
			// labelNuevoProyecto
			// 
			this.labelNuevoProyecto.AutoSize = true;
			this.labelNuevoProyecto.Location = new System.Drawing.Point(23, 33);
			this.labelNuevoProyecto.Name = "labelNuevoProyecto";
			this.labelNuevoProyecto.Size = new System.Drawing.Size(140, 15);
			this.labelNuevoProyecto.TabIndex = 2;
			this.labelNuevoProyecto.Text = "Abrir un nuevo proyecto...";
			// 
			// labelProyectoExistente
			// 
			this.labelProyectoExistente.AutoSize = true;
			this.labelProyectoExistente.Location = new System.Drawing.Point(311, 33);
			this.labelProyectoExistente.Name = "labelProyectoExistente";
			this.labelProyectoExistente.Size = new System.Drawing.Size(158, 15);
			this.labelProyectoExistente.TabIndex = 3;
			this.labelProyectoExistente.Text = "Abrir un proyecto existente...";
			// 
			// textBoxNombreProyecto
			// 
			this.textBoxNombreProyecto.Location = new System.Drawing.Point(168, 472);
			this.textBoxNombreProyecto.MaxLength = 30;
			this.textBoxNombreProyecto.Name = "textBoxNombreProyecto";
			this.textBoxNombreProyecto.Size = new System.Drawing.Size(299, 23);
			this.textBoxNombreProyecto.TabIndex = 4;
			this.textBoxNombreProyecto.Visible = false;
			// 
			// labelNombreProyecto2
			// 
			this.labelNombreProyecto2.AutoSize = true;
			this.labelNombreProyecto2.Location = new System.Drawing.Point(77, 447);
			this.labelNombreProyecto2.Name = "labelNombreProyecto2";
			this.labelNombreProyecto2.Size = new System.Drawing.Size(99, 15);
			this.labelNombreProyecto2.TabIndex = 13;
			this.labelNombreProyecto2.Text = "Ruta del Proyecto:";
			this.labelNombreProyecto2.Visible = false;
			// 
			// textBoxNombreProyecto2
			// 
			this.textBoxNombreProyecto2.Location = new System.Drawing.Point(206, 443);
			this.textBoxNombreProyecto2.Name = "textBoxNombreProyecto2";
			this.textBoxNombreProyecto2.ReadOnly = true;
			this.textBoxNombreProyecto2.Size = new System.Drawing.Size(198, 23);
			this.textBoxNombreProyecto2.TabIndex = 14;
			this.tooltip1.SetToolTip(this.textBoxNombreProyecto2, "Ruta del archivo del proyecto.");
			this.textBoxNombreProyecto2.Visible = false;
			// 
			// labelDirectorio
			// 
			this.labelDirectorio.AutoSize = true;
			this.labelDirectorio.Location = new System.Drawing.Point(29, 505);
			this.labelDirectorio.Name = "labelDirectorio";
			this.labelDirectorio.Size = new System.Drawing.Size(130, 15);
			this.labelDirectorio.TabIndex = 18;
			this.labelDirectorio.Text = "Directorio del proyecto:";
			this.tooltip1.SetToolTip(this.labelDirectorio, "Busca o elige la carpeta donde se guardará el proyecto.");
			this.labelDirectorio.Visible = false;
			// 
			// PantallaBienvenida
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this.ClientSize = new System.Drawing.Size(591, 623);
			this.Controls.Add(this.labelDirectorio);
			this.Controls.Add(this.textBoxDirectorio);
			this.Controls.Add(this.botonDirectorio);
			this.Controls.Add(this.pictureBoxInfo);
			this.Controls.Add(this.textBoxNombreProyecto2);
			this.Controls.Add(this.labelNombreProyecto2);
			this.Controls.Add(this.botonContinuarNuevoProyecto);
			this.Controls.Add(this.botonExaminarProyecto);
			this.Controls.Add(this.botonContinuarProyectoExistente);
			this.Controls.Add(this.botonExaminarImagen);
			this.Controls.Add(this.textBoxImagen);
			this.Controls.Add(this.labelImagen);
			this.Controls.Add(this.labelNombreProyecto);
			this.Controls.Add(this.textBoxNombreProyecto);
			this.Controls.Add(this.labelProyectoExistente);
			this.Controls.Add(this.labelNuevoProyecto);
			this.Controls.Add(this.botonProyectoExistente);
			this.Controls.Add(this.botonNuevoProyecto);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "PantallaBienvenida";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Pantalla de selección de proyecto - Generador de código fuente para HD DVD";
			this.Load += new System.EventHandler(this.PantallaBienvenida_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
