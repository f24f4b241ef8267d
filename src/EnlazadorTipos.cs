using System;
using System.Runtime.Serialization;

//La codificación de este archivo es: Unicode (UTF8 con firma).

namespace Generador_Codigo_HD_DVD
{
	/// <summary>
	/// Clase EnlazadorTipos. Al deserializar un archivo binario del proyecto, sólo deja crear los tipos
	/// que la aplicación guarda en él; cualquier otro tipo escrito en el archivo se rechaza.
	/// </summary>
	public class EnlazadorTipos : SerializationBinder
	{
		private readonly Type[] tiposPermitidos;

		public EnlazadorTipos(params Type[] tiposPermitidos)
		{
			this.tiposPermitidos = tiposPermitidos;
		}

		public override Type BindToType(string nombreEnsamblado, string nombreTipo)
		{
			foreach (Type tipo in tiposPermitidos)
			{
				if (tipo.FullName == nombreTipo)
				{
					return tipo;
				}
			}
			throw new SerializationException("El archivo contiene un tipo no permitido: '" + nombreTipo + "'.");
		}
	}
}
