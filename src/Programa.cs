using System;
using System.Windows.Forms;

//La codificación de este archivo es: Unicode (UTF8 con firma).

namespace Generador_Codigo_HD_DVD
{
	/// <summary>
	/// Clase Principal del Programa: Programa. Inicializa nuestro proyecto.
	/// </summary>
	static class Programa
	{
		/// <summary>
		/// Windows Forms and the common dialogs need a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Must run before any form is created, or the controls keep the classic look.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// Closing this welcome form ends the message loop and the program.
			Application.Run(new PantallaBienvenida()); //Iniciar pantalla de bienvenida.
		}
	}
}
