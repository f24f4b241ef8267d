using System;
using System.Drawing;

//La codificación de este archivo es: Unicode (UTF8 con firma).

namespace Generador_Codigo_HD_DVD
{
	/// <summary>
	/// Clase Boton. Los datos de un botón del menú, que se serializan con el proyecto.
	/// </summary>
	[Serializable]
	public class Boton
	{
		public string Nombre;			// Nombre del botón (su id en el Markup es "Boton" + Nombre).
		public string Title;			// id del Title al que pertenece el botón.
		public Rectangle Rectangulo;	// Rectángulo dibujado sobre la ventana principal.
		public bool Foco;				// El botón tiene evento de foco.
		public bool Click;				// El botón tiene evento click.

		public Boton(string nombre, string title, Rectangle rectangulo, bool foco, bool click)
		{
			Nombre = nombre;
			Title = title;
			Rectangulo = rectangulo;
			Foco = foco;
			Click = click;
		}
	}
}
