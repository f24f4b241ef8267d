using System;
using System.Drawing;
using System.Windows.Forms;

//La codificación de este archivo es: Unicode (UTF8 con firma).

namespace Generador_Codigo_HD_DVD
{
	/// <summary>
	/// Clase Imagen. Comprueba que la imagen del menú HD DVD sea válida para el proyecto.
	/// </summary>
	public static class Imagen
	{
		/// <summary>
		/// Tamaño mínimo de la imagen: el menor de los tamaños 16:9 que se proponen (1024x576).
		/// </summary>
		private const int anchoMinimo = 1024;
		private const int alturaMinima = 576;

		/// <summary>
		/// Comprueba que la imagen tenga una relación de 16:9 (ancho * 9 == alto * 16).
		/// </summary>
		/// <param name="imagen">Imagen a comprobar.</param>
		/// <return>true si la imagen es 16:9 y false si no, después de avisar.</return>
		public static bool Comprobar_Relacion_16_9(Bitmap imagen)
		{
			bool todoBien = imagen.Width * 9 == imagen.Height * 16;

			if (!todoBien)
			{
				MessageBox.Show("La imagen escogida (" + imagen.Width + "x" + imagen.Height + ") no tiene una relación de 16:9.\n" +
				                "Algunos tamaños de imagen que cumplen esta relación son 1920x1080, 1280x720, 1024x576.",
				                "Error en la relación de la imagen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			return todoBien;
		}

		/// <summary>
		/// Comprueba que la imagen tenga como mínimo un tamaño de 1024x576.
		/// </summary>
		/// <param name="imagen">Imagen a comprobar.</param>
		/// <return>true si la imagen tiene el tamaño mínimo y false si no, después de avisar.</return>
		public static bool Comprobar_Tamanyo_Minimo(Bitmap imagen)
		{
			bool todoBien = imagen.Width >= anchoMinimo && imagen.Height >= alturaMinima;

			if (!todoBien)
			{
				MessageBox.Show("La imagen escogida (" + imagen.Width + "x" + imagen.Height + ") es demasiado pequeña.\n" +
				                "El tamaño mínimo es de " + anchoMinimo + "x" + alturaMinima + ".",
				                "Error en el tamaño de la imagen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			return todoBien;
		}
	}
}
