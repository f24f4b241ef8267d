using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Generador_Codigo_HD_DVD
{
	/// <summary>
	/// Description of PantallaBienvenida.
	/// </summary>
	public partial class PantallaBienvenida : Form
	{
        /// <summary>
        /// Instanciamos un objeto de la clase principal de la que cuelga todo el proyecto.
        /// </summary>
        private Proyecto_HD_DVD proyecto;

        string NombreProyecto;
        string RutaImagen, NombreImagen, RutaDirectorio;
        Size tamanyoFormulario;

        /// <summary>
        /// Constructor que inicializa los componentes del formulario y la instanciación de Proyecto_HD_DVD.
        /// </summary>
        public PantallaBienvenida()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
            // Proyecto_HD_DVD is built here, before Load runs, because the Load handler writes the
            // screen sizes into proyecto. It receives this form as its owner reference.
            proyecto = new Proyecto_HD_DVD(this);
		}

        /// <summary>
        /// Evento al cargarse el formulario
        /// </summary>
        private void PantallaBienvenida_Load(object sender, EventArgs e)
        {
            // tamanyoFormulario holds the primary screen's full bounds, not this form's size.
            // Generar_Nuevo_Proyecto later writes it into the project file as "WxH".
            tamanyoFormulario = this.comprobar_resolucion_pantalla();
        }

        /// <summary>
        /// Evento que llama al metodo Crear_Carpeta_Proyecto().
        /// </summary>
        private void Evento_Crear_Carpeta_Proyecto(object sender, EventArgs e)
        {
            Crear_Carpeta_Proyecto();
        }

        /// <summary>
        /// Controla la visibilidad de los controles en relación a cuál es el siguiente paso del proceso. En
        /// este caso se carga la vista de los controles relacionados con un Nuevo Proyecto.
        /// </summary>
        private void Mostrar_Controles_Nuevo_Proyecto(object sender, EventArgs e)
        {
            labelImagen.Visible = true;
            textBoxImagen.Visible = true;
            labelNombreProyecto.Visible = true;
            textBoxNombreProyecto.Visible = true;
            textBoxNombreProyecto.Focus();
            botonExaminarImagen.Visible = true;
            labelNombreProyecto2.Visible = false;
            textBoxNombreProyecto2.Visible = false;
            botonExaminarProyecto.Visible = false;
            botonContinuarProyectoExistente.Visible = false;
            botonContinuarNuevoProyecto.Visible = true;
            // The new-project Continue button starts disabled and is enabled only after a valid
            // image is chosen. The fields are cleared so values from an earlier attempt are not
            // reused.
            botonContinuarNuevoProyecto.Enabled = false;
            textBoxNombreProyecto.Text = "";
            textBoxImagen.Text = "";
            pictureBoxInfo.Visible = true;

            labelDirectorio.Visible = true;
            textBoxDirectorio.Visible = true;
            botonDirectorio.Visible = true;

            // Disabling the chosen mode's button with Popup style marks it as selected. The other
            // button is re-enabled so the user can switch modes.
            botonNuevoProyecto.Enabled = false;
            botonProyectoExistente.Enabled = true;
            botonNuevoProyecto.FlatStyle = FlatStyle.Popup;
            botonProyectoExistente.FlatStyle = FlatStyle.Standard;
        }

        /// <summary>
        /// Controla la visibilidad de los controles en relación a cuál es el siguiente paso del proceso. En
        /// este caso se carga la vista de los controles relacionados con un Proyecto Existente.
        /// </summary>
        private void Mostrar_Controles_Proyecto_Existente(object sender, EventArgs e)
        {
            labelNombreProyecto2.Visible = true;
            textBoxNombreProyecto2.Visible = true;
            botonExaminarProyecto.Visible = true;
            labelNombreProyecto.Visible = false;
            textBoxNombreProyecto.Visible = false;
            labelImagen.Visible = false;
            textBoxImagen.Visible = false;
            botonExaminarImagen.Visible = false;
            botonContinuarNuevoProyecto.Visible = false;
            botonContinuarProyectoExistente.Visible = true;
            // The existing-project Continue button stays disabled until a project file is chosen.
            botonContinuarProyectoExistente.Enabled = false;
            textBoxNombreProyecto.Text = "";
            textBoxImagen.Text = "";
            pictureBoxInfo.Visible = true;

            labelDirectorio.Visible = false;
            textBoxDirectorio.Visible = false;
            botonDirectorio.Visible = false;

            // This mirrors the new-project view: the chosen mode is disabled and shown as Popup.
            botonProyectoExistente.Enabled = false;
            botonNuevoProyecto.Enabled = true;
            botonNuevoProyecto.FlatStyle = FlatStyle.Standard;
            botonProyectoExistente.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Evento que llama al método Buscar_Proyecto_Existente()
        /// </summary>
        private void Abrir_Proyecto_Existente(object sender, EventArgs e)
        {
            Buscar_Proyecto_Existente();
        }

        /// <summary>
        /// Evento que llama al método Buscar_Nueva_Imagen()
        /// </summary>
        private void Abrir_Nueva_Imagen(object sender, EventArgs e)
        {
            Buscar_Nueva_Imagen();
        }

        /// <summary>
        /// Evento que llama al método Generar_Proyecto_Existente()
        /// </summary>
        private void Evento_Generar_Proyecto_Existente(object sender, EventArgs e)
        {
            // The full path of the chosen .proyectohddvd file is passed on.
            Generar_Proyecto_Existente(textBoxNombreProyecto2.Text);
        }

        /// <summary>
        /// Evento que llama al método Generar_Nuevo_Proyecto()
        /// </summary>
        private void Evento_Generar_Nuevo_Proyecto(object sender, EventArgs e)
        {
            // RutaDirectorio and RutaImagen are only set by the browse dialogs, so they must have
            // been assigned before this call.
            Generar_Nuevo_Proyecto(textBoxNombreProyecto.Text, RutaDirectorio, RutaImagen);
        }

        /// <summary>
        /// Evento que llama al método Mostrar_Ayuda().
        /// </summary>
        private void Evento_Mostrar_Ayuda(object sender, EventArgs e)
        {
            // Mostrar_Ayuda is static on Proyecto_HD_DVD, so it does not depend on proyecto.
            Proyecto_HD_DVD.Mostrar_Ayuda();
        }



        #region Métodos de Archivos y Directorios

        /// <summary>
        /// Pedimos un nombre de directorio o carpeta y se crea un fichero con la extensión indicada.
        /// </summary>
        /// <param name="Carpeta">Carpeta o directorio donde situar el archivo.</param>
        /// <param name="nombreArchivo">Nombre del directorio o carpeta a crear.</param>
        /// <param name="extension">Extensión del archivo a crear.</param>
        /// <return>True si el archivo fue creado satisfactoriamente o false si hubo algún error.</return>
        public static Boolean Crear_Archivo(string Carpeta, string nombreArchivo, string extension)
        {
            Boolean todoBien = true;
            try
            {
                // Carpeta must already end in a backslash, because the parts are joined without a
                // separator. File.Create overwrites an existing file and leaves it empty.
                FileStream fs = File.Create(Carpeta + nombreArchivo + extension);
                fs.Close();
                fs.Dispose();
            }
            catch (Exception e)
            {
                MessageBox.Show("Excepción al intentar crear el archivo del proyecto '" + nombreArchivo + extension + "': "
                                + e.ToString(), "Error al crear el archivo de proyecto", MessageBoxButtons.OK, MessageBoxIcon.Error);
                todoBien = false;
            }
            return todoBien;
        }

        /// <summary>
        /// Escribe una línea de texto en el fichero indicado. 
        /// </summary>
        /// <param name="datosLinea">String de la línea a escribir.</param>
        /// <param name="archivo">Ruta completa del archivo a modificar.</param>
        /// <return>True si se escribió correctamente y false si no.</return>
        public static Boolean Escribir_En_Archivo(string datosLinea, string archivo)
        {
            Boolean todoBien = true;
            try
            {
                // The second argument, true, opens the file in append mode and creates it if it
                // does not exist. Each call adds one line.
                StreamWriter sw = new StreamWriter(archivo, true);
                sw.WriteLine(datosLinea);
                sw.Close();
                sw.Dispose();
            }
            catch (Exception e)
            {
                MessageBox.Show("Excepción al intentar escribir datos en el archivo del proyecto '" + archivo + "': "
                                + e.ToString(), "Error al escribir en el archivo de proyecto", MessageBoxButtons.OK, MessageBoxIcon.Error);
                todoBien = false;
            }
            return todoBien;
        }

        /// <summary>
        /// Leemos una línea de un fichero de texto indicando un número de línea.
        /// </summary>
        /// <param name="rutaFichero">Ruta completa del fichero.</param>
        /// <param name="numLinea">Número de la línea a leer.</param>
        /// <return>String leido del archivo.</return>
        public static string Leer_De_Fichero(string rutaFichero, int numLinea)
        {
            // numLinea counts from 1; the loop skips numLinea - 1 lines. If the file has fewer
            // lines, ReadLine returns null, and that null is returned. On an exception the
            // "<<¡¡ERROR!!>>" marker is returned after the message box.
            string linea = "<<¡¡ERROR!!>>";

            try
            {
                StreamReader sr = new StreamReader(rutaFichero);
                for (int x = 1; x < numLinea; x++)
                {
                    sr.ReadLine();		// leer una línea
                }
                linea = sr.ReadLine();
                sr.Close();
                sr.Dispose();
            }
            catch (Exception e)
            {
                MessageBox.Show("No se ha podido leer la línea " + numLinea.ToString() + " del archivo '" + rutaFichero + "'.\n"
                        		+ e.ToString(), "Error al leer el archivo del proyecto", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return linea;
        }

        /// <summary>
        /// Borramos un fichero de una ruta concreta.
        /// </summary>
        /// <param name="rutaArchivo">Ruta completa del fichero.</param>
        /// <return>true si todo fue bien y false si ocurrió algún error.</return>
        public static bool Borrar_Fichero(string rutaArchivo)
        {
            bool todoBien = false;

            try
            {
                FileInfo fi = new FileInfo(rutaArchivo);
                fi.Delete();
                todoBien = true;
            }
            catch (Exception e)
            {
                MessageBox.Show("No se ha podido borrar el fichero '" + rutaArchivo + "'.\n" + e.ToString(),
                                    "Error al borrar el archivo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return todoBien;
        }

        /// <summary>
        /// Se copia un fichero creando una réplica de éste en la ruta indicada.
        /// </summary>
        /// <param name="origen">Ruta completa del fichero a copiar</param>
        /// <param name="destino">Ruta completa del fichero destino</param>
        /// <return>true si todo fue bien y false si ocurrió algún error al copiar el fichero.</return>
        public static bool Copiar_Archivo(string origen, string destino)
        {
            bool todoBien = true;

            FileInfo fi = new FileInfo(origen);
            try
            {
                // true allows overwriting an existing destination file.
                fi.CopyTo(destino, true);
            }
            catch (Exception e)
            {
                todoBien = false;
                MessageBox.Show("No se pudo copiar el archivo '" + origen + "' a \n'" + destino + "'.\n\n" + e.ToString(),
                    "Error al copiar archivo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return todoBien;
        }

        /// <summary>
        /// Detecta la existencia de algún carácter inválido en la ruta de archivos o directorios.
        /// </summary>
        /// <param name="texto">Cadena con la ruta a analizar</param>
        /// <return>false si se ha encontrado algún carácter extraño y true en caso contrario.</return>
        public static bool Detectar_Caracteres_Extranyos(string texto)
        {
            // The result is true when none of the listed characters appear, so an empty string
            // passes. The characters ":" and "." separate drive and extension in paths, and "\"
            // and "/" separate folders, so names containing them would not form a single file
            // name.
            bool todoBien = true;
            if (texto.Contains(":") | texto.Contains("”") | texto.Contains("<") | texto.Contains(">") | 
                texto.Contains(@"\") | texto.Contains("/") | texto.Contains("?") | texto.Contains("|") |
                texto.Contains(@"*") | texto.Contains("-") | texto.Contains("!") | texto.Contains("@") |
                texto.Contains("·") | texto.Contains("#") | texto.Contains("$") | texto.Contains("%") |
                texto.Contains("€") | texto.Contains("&") | texto.Contains("¬") | texto.Contains("(") |
                texto.Contains(")") | texto.Contains("=") | texto.Contains("'") | texto.Contains("¿") |
                texto.Contains("¡") | texto.Contains("^") | texto.Contains("`") | texto.Contains(@"[") |
                texto.Contains(@"]") | texto.Contains("+") | texto.Contains("¨") | texto.Contains("´") |
                texto.Contains("{") | texto.Contains("}") | texto.Contains(",") | texto.Contains(";") | 
                texto.Contains(".") | texto.Contains(":") | texto.Contains("º") | texto.Contains("ª"))
            {
                todoBien = false;
            }

            return todoBien;
        }

        /// <summary>
        /// Creamos una carpeta o directorio en la ruta especificada (rutaDirectorio).
        /// </summary>
        /// <param name="rutaDirectorio">Ruta completa donde se creará la carpeta.</param>
        /// <param name="nombreCarpeta">Nombre de la carpeta a crear</param>
        /// <param name="oculta">Boolean para indicar si se quiere crear una carpeta oculta.</param>
        /// <return>True si se creó correctamente la carpeta, false en caso de error.</return>
        public static Boolean Crear_Carpeta(string rutaDirectorio, string nombreCarpeta, bool oculta)
        {
            Boolean todoBien = true;
            try
            {
                DirectoryInfo di = new DirectoryInfo(@rutaDirectorio + "\\" + nombreCarpeta);
                di.Create();
                // Assigning Attributes replaces every attribute with Hidden rather than adding it.
                // Create() does nothing if the folder already exists, so this method can be
                // repeated on the same path. Any exception, such as access denied on a folder
                // without write permission, is shown here and returns false.
                if (oculta == true) di.Attributes = FileAttributes.Hidden;				// Indicamos que la carpeta
                                                                                        // será oculta
            }
            catch (Exception ex)
            {
                string mensaje1 = "No se ha podido crear la carpeta '" + rutaDirectorio + "\\" + nombreCarpeta + "'. ";
                string mensaje2 = "Es recomendable que vuelva a crear el proyecto porque la aplicación no funcionará ";
                string mensaje3 = "correctamente si no encuentra alguna de las carpetas necesarias.\n" + ex.ToString();
                MessageBox.Show(mensaje1 + mensaje2 + mensaje3, "Error al crear carpeta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                todoBien = false;
            }
            return todoBien;
        }

        /// <summary>
        /// Borrar un directorio en la ruta indicada.
        /// </summary>
        /// <param name="rutaCarpeta">Ruta completa de la carpeta a borrar.</param>
        /// <return>true si fue correcto y false si hubo algún error.</return>
        public static bool Borrar_Carpeta(string rutaCarpeta)
        {
            bool todoBien = true;
            try
            {
                // Delete(true) removes subfolders and their files. Any exception, such as access
                // denied, is shown here and returns false.
                DirectoryInfo di = new DirectoryInfo(rutaCarpeta);
                // True means delete all subdirectories also
                di.Delete(true);
            }
            catch (Exception ex)
            {
                string mensaje1 = "No se pudo borrar la carpeta '" + rutaCarpeta + "' .\n";
                MessageBox.Show(mensaje1 + ex.ToString(), "Error al borrar carpeta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                todoBien = false;
            }
            return todoBien;
        }

        /// <summary>
        /// Copia todos los archivos de un directorio en otro directorio específico.
        /// </summary>
        /// <param name="carpetaOrigen">Ruta completa de la carpeta origen.</param>
        /// <param name="carpetaDestino">Ruta completa de la carpeta destino.</param>
        /// <return>True si se pudo efectuar con éxito la copia o false si no.</return>
        public static bool Copiar_Contenido_Carpeta(string carpetaOrigen, string carpetaDestino)
        {
            bool todoBien = true;

            DirectoryInfo directorioOrigen = new DirectoryInfo(@carpetaOrigen);
            DirectoryInfo directorioDestino = new DirectoryInfo(@carpetaDestino);
            if (!(directorioOrigen.Exists && directorioDestino.Exists))
            {
                todoBien = false;
            }
            
            try
            {
                // Only the top-level files are copied, not subfolders. Existing files in the
                // destination are overwritten.
                FileInfo[] archivos = directorioOrigen.GetFiles();
                foreach (FileInfo archivo in archivos)
                {
                    archivo.CopyTo(carpetaDestino + "\\" + archivo.Name, true);
                }
            }
            catch (Exception e)
            {
                string mensaje1 = "No se pudieron copiar los archivos de la carpeta '" + carpetaOrigen;
                MessageBox.Show(mensaje1 + "' a la carpeta '" + carpetaDestino + "' .\n" + e.ToString(),
                                    "Error al copiar contenido de carpeta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                todoBien = false;
            }
            return todoBien;
        }

        /// <summary>
        /// Borra todos los archivos de un directorio.
        /// </summary>
        /// <param name="carpeta">Ruta completa del directorio.</param>
        /// <return>True si se pudo borrar correctamente los ficheros o false si hubo algún error.</return>
        public static bool Borrar_Contenido_Carpeta(string carpeta)
        {
            bool todoBien = true;

            try
            {
                DirectoryInfo dataDir = new DirectoryInfo(carpeta);
                // Only files are deleted; subfolders and their contents remain.
                FileInfo[] archivos = dataDir.GetFiles();

                foreach (FileInfo archivo in archivos)
                {
                    archivo.Delete();
                }
            }
            catch (Exception e)
            {
                string mensaje1 = "No se pudieron borrar los archivos de la carpeta '" + carpeta;
                MessageBox.Show(mensaje1 + "' .\n" + e.ToString(), "Error al borrar contenido de carpeta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                todoBien = false;
            }

            return todoBien;
        }

        /// <summary>
        /// Extrae el nombre de una ruta de fichero, excluyendo la extensión del fichero.
        /// </summary>
        /// <param name="ruta">String con la ruta completa del fichero.</param>
        /// <return>String con el nombre del fichero.</return>
        public static string Obtener_Nombre(string ruta)
        {
            string nombre = "ERROR!!!";	// inicializamos la variable.

            try
            {
                // Example: for "C:\img\fondo.jpg", pos = 6 + 1 = 7 and posExten = 12. The length
                // is 16 - 7 - (16 - 12) = 5, giving "fondo". A path without a dot makes the length
                // negative, which throws and returns "ERROR!!!". Both "\" and "/" separate folders.
                int pos = ruta.LastIndexOfAny(new char[] { '\\', '/' });	// Buscamos la última barra de la ruta.
                pos++;								// Para empezar a mirar a partir de la barra
                int posExten = ruta.LastIndexOf(".");	// Posición donde está el punto de la extensión.
                nombre = ruta.Substring(pos, ruta.Length - pos - (ruta.Length - posExten)); 
            }
            catch (Exception e)
            {
                MessageBox.Show("No se pudo obtener el nombre del archivo de ruta: '" + ruta + "'. Inténtelo de nuevo.\n" + 
                            e.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return nombre;
        }

        /// <summary>
        /// Extrae una extensión de una ruta de fichero.
        /// </summary>
        /// <param name="ruta">String con la ruta completa del fichero.</param>
        /// <return>String con la extensión del fichero.</return>
        public static string Obtener_Extension(string ruta)
        {
            string extension = "ERROR!!!";	// inicializamos la variable.

            try
            {
                // The result includes the dot: "C:\img\fondo.jpg" gives ".jpg". Without a dot,
                // Substring(-1) throws and "ERROR!!!" is returned.
                int extenPos = ruta.LastIndexOf(".");	// Posición donde está el punto de la extensión.
                extension = ruta.Substring(extenPos); 
            }
            catch (Exception e)
            {
                MessageBox.Show("No se pudo obtener el extension de: '" + ruta + "'. Inténtelo de nuevo.\n" + 
                            e.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return extension;
        }

        /// <summary>
        /// Extrae la ruta del directorio de la ruta de un fichero.
        /// </summary>
        /// <param name="ruta">String con la ruta completa del fichero.</param>
        /// <return>String con la ruta del directorio donde se ubica el fichero en cuestión.</return>
        public static string Obtener_Directorio_De_Archivo(string ruta)
        {
            string directorio = "ERROR!!!";	// inicializamos la variable.

            try
            {
                // The result has no trailing backslash: "C:\img\fondo.jpg" gives "C:\img". This
                // matches the form of FolderBrowserDialog.SelectedPath used in the comparison in
                // Buscar_Nueva_Imagen. Both "\" and "/" separate folders.
                int pos = ruta.LastIndexOfAny(new char[] { '\\', '/' });	// Buscamos la última barra de la ruta.
                directorio = ruta.Substring(0, pos); 
            }
            catch (Exception e)
            {
                MessageBox.Show("No se pudo obtener el directorio de la ruta: '" + ruta + "'. Inténtelo de nuevo.\n" + 
                            e.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return directorio;
        }

        /// <summary>
        /// Obtiene el tamaño de un archivo de la ruta especificada.
        /// </summary>
        /// <param name="rutaArchivo">Ruta completa del fichero que se quiere obtener su tamaño.</param>
        /// <return>Float con el tamaño en bytes, o -1 si hubo algún error.</return>
        public static float Obtener_Tamanyo_Archivo(string rutaArchivo)
        {
            float tamanyo;
            try
            {
                FileInfo fi = new FileInfo(rutaArchivo);
                // FileInfo.Length throws for a missing file, so a missing file also returns -1.
                tamanyo = fi.Length;
            }
            catch (Exception e)
            {
                // -1 marks failure, because a real file length is never negative.
                tamanyo = -1;       // Se ha producido un error.
                e.ToString();
            }
            return tamanyo;
        }

        #endregion


        /// <summary>
        /// Obtenemos el ancho de la resolución de pantalla.
        /// </summary>
        /// <param name="str">String a analizar</param>
        /// <return>Integer con la resolución de pantalla.</return>
        private int obtener_ancho_pantalla(string str)
        {
            // This relies on the Rectangle.ToString() layout "{X=0,Y=0,Width=1920,Height=1080}".
            // "Width=" is 6 characters, so i lands on the first digit. The comma search starts at
            // index 15 so it skips the commas after X and Y. Example: i = 9 + 6 = 15 and j = 19,
            // giving Substring(15, 4) = "1920". X and Y values longer than one digit move these
            // positions.
            int i = str.IndexOf("Width");
            i += 6;
            int j = str.IndexOf(",", 15);
            string ancho = str.Substring(i, j-i);
            return int.Parse(ancho);
        }
        
        /// <summary>
        /// Obtenemos la altura de la resolución de pantalla.
        /// </summary>
        /// <param name="str">String a analizar</param>
        /// <return>Integer con la resolución de pantalla.</return>
        private int obtener_altura_pantalla(string str)
        {
            // "Height=" is 7 characters, and the search for "}" starts at index 27. With
            // "{X=0,Y=0,Width=1920,Height=1080}", i = 20 + 7 = 27 and j = 31, giving "1080". The
            // fixed start index only holds for that layout with single-digit X and Y values.
            int i = str.IndexOf("Height");
            i += 7;
            int j = str.IndexOf("}", 27);
            string alto = str.Substring(i, j-i);
            return int.Parse(alto);
        }
        
        /// <summary>
        /// Comprobamos la resolución de pantalla.
        /// </summary>
        /// <return>Size con el tamaño (resolución) de la pantalla.</return>
        private Size comprobar_resolucion_pantalla()
        {
            Screen myScreen = Screen.PrimaryScreen;
            string limites_pantalla, area_util_pantalla;
            limites_pantalla = myScreen.Bounds.ToString();
            // WorkingArea excludes the taskbar and docked bars. alturaUtilPantalla is therefore
            // the usable height, while alturaPantalla is the full height taken from Bounds.
            area_util_pantalla = myScreen.WorkingArea.ToString();

            proyecto.alturaUtilPantalla = obtener_altura_pantalla(area_util_pantalla);	// útil

            proyecto.anchoPantalla = obtener_ancho_pantalla(limites_pantalla);
            // Both values are read from the same Bounds string; the Height parser works on it the
            // same way as on the WorkingArea string.
            proyecto.alturaPantalla = obtener_altura_pantalla(limites_pantalla);

            // The limit is 1024 wide and 720 high. Failing either one hides the form, warns, and
            // closes it while Load is still running. The non-short-circuit | evaluates both
            // comparisons, which has no side effects here.
            if (proyecto.anchoPantalla < 1024 | proyecto.alturaPantalla < 720)
            {
                // cerrar este form y la aplicación.
                this.Visible = false;
                MessageBox.Show("La resolución mínima para trabajar con esta aplicación es de " 
                                + 1024 + " de anchura y " + 720 + " de altura. Por favor usa una resolución mayor a la actual.",
                                "Error en la resolución de pantalla", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
            // The returned size is still computed when the form is closing; Load stores it
            // regardless.
            return new Size(proyecto.anchoPantalla, proyecto.alturaPantalla);
        }


        /// <summary>
        /// Este método abre un cuadro de diálogo para buscar el Proyecto existente. Una vez escogido
        /// este proyecto nos muestra la ruta en un textBox y activamos el botón de continuar proyecto existente.
        /// </summary>
        private void Buscar_Proyecto_Existente()
        {
            OpenFileDialog VentanaBuscaArchivo = new OpenFileDialog();
            VentanaBuscaArchivo.Title = "Busca el archivo .proyectohddvd de un Proyecto de Generación de Código para HD DVD existente...";
            // There is only one filter in this list.
            VentanaBuscaArchivo.Filter = "Proyectos HDDVD (.proyectohddvd) |*.proyectohddvd";

	        VentanaBuscaArchivo.FilterIndex = 2;
			VentanaBuscaArchivo.RestoreDirectory = true ;

            if(VentanaBuscaArchivo.ShowDialog() == DialogResult.OK)
            {
                textBoxNombreProyecto2.Text = VentanaBuscaArchivo.FileName;
                // Continue is enabled only after a file is chosen. The new-project Continue button
                // is hidden so only one path can proceed.
                NombreProyecto = textBoxNombreProyecto2.Text;
                botonContinuarProyectoExistente.Enabled = true;
                botonContinuarNuevoProyecto.Visible = false;
            }
        }
		
		/// <summary>
        /// Mostramos un cuadro de diálogo con el cual escogemos una imagen existente, que representa el fondo del menú.
        /// Comprobamos que la imagen tenga una relación de 16:9 y un tamaño mínimo, y que no esté dentro del directorio
        /// del proyecto. Por último, habilitamos el botón de continuar Nuevo Proyecto.
		/// </summary>
        private void Buscar_Nueva_Imagen()
        {
            // The directory must be chosen first, because the image's folder is compared with
            // RutaDirectorio below.
            if (textBoxDirectorio.TextLength != 0 & textBoxNombreProyecto.TextLength != 0)
            {
            
                OpenFileDialog VentanaBuscaArchivo = new OpenFileDialog();
                VentanaBuscaArchivo.Title = "Busca la imagen del menú HD DVD a mostrar...";
                VentanaBuscaArchivo.Filter = "Imagenes BMP |*.bmp|Imagenes JPG |*.jpg|Imagenes TIFF |*.tif|Imagenes PNG |*.png" + 
					"|Imagenes GIF |*.gif";
                // FilterIndex counts from 1, so 2 preselects the JPG filter.
                VentanaBuscaArchivo.FilterIndex = 2;
			    VentanaBuscaArchivo.RestoreDirectory = true ;
                // Si se ha escogido una imagen hacemos lo siguiente:
                if (VentanaBuscaArchivo.ShowDialog() == DialogResult.OK)
                {
                    RutaImagen = VentanaBuscaArchivo.FileName;

                    string directorioImagen = Obtener_Directorio_De_Archivo(RutaImagen);
                    Bitmap imagen = new Bitmap(RutaImagen);
                    // The image must pass both the 16:9 ratio check and the minimum-size check
                    // before it is accepted.
                    bool relacion16_9 = Imagen.Comprobar_Relacion_16_9(imagen);
                    bool tamanyoMinimo = Imagen.Comprobar_Tamanyo_Minimo(imagen);
                    imagen.Dispose();       // Liberamos la imagen para no dejar bloqueado su archivo.

                    if (relacion16_9 && tamanyoMinimo)
                    {
                        // The image is copied into the project folder later, so an image already
                        // in that folder is refused.
                        if (directorioImagen != RutaDirectorio)
                        {
                            textBoxImagen.Text = RutaImagen;
                            botonContinuarNuevoProyecto.Enabled = true;
                            botonContinuarProyectoExistente.Visible = false;
                        }
                        else
                        {
                            string mensaje1 = "Recuerda que la imagen a seleccionar no debe estar dentro del directorio ";
                            string mensaje2 = "del proyecto, ya que la aplicación ya hace una copia de la imagen dentro de esta carpeta.";
                            string mensaje3 = " Escoge otra imagen que no esté dentro de la carpeta de proyecto.";

                            MessageBox.Show(mensaje1 + mensaje2 + mensaje3, "Error en la imagen escogida", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            // On rejection the dialog opens again through recursion. Cancelling
                            // the dialog ends the chain, leaving Continue disabled if no valid
                            // image was chosen.
                            Buscar_Nueva_Imagen();
                        }
                    }
                    else
                    {
                        Buscar_Nueva_Imagen();
                    }
                }
            }
            else
            {
                MessageBox.Show("Rellena primero los campos del nombre del proyecto y directorio del proyecto.",
                                    "Falta rellenar campos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Mediante un cuadro de diálogo elegimos la ruta de la carpeta donde alojar todos los datos del proyecto.
        /// </summary>
        /// <return>Boolean indicando si todo fue bien (true) o hubo algún error (false).</return>
        private Boolean Crear_Carpeta_Proyecto()
        {
            Boolean todoBien = true;

            try
            {
                FolderBrowserDialog cuadroDialogo = new FolderBrowserDialog();

                string mensaje1 = "Si creas una nueva carpeta para el proyecto, para llevar un cierto orden, ésta ";
                string mensaje2 = "debería tener el mismo nombre que el nombre del proyecto, aunque no es obligatorio.";
                cuadroDialogo.Description = mensaje1 + mensaje2;
                
                if (cuadroDialogo.ShowDialog() == DialogResult.OK) 					// Mostramos un cuadro de diálogo.
                {
                    // The text box is read-only, so this dialog is the only way to set the
                    // directory.
                    textBoxDirectorio.Text = cuadroDialogo.SelectedPath;			// Cogemos la ruta escogida.
                    // RutaDirectorio is the value Generar_Nuevo_Proyecto uses; the text box only
                    // displays it.
                    RutaDirectorio = cuadroDialogo.SelectedPath;
                    
                    todoBien = true;
                    cuadroDialogo.Dispose();
                }
                else
                {
                    todoBien = false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("No se ha podido crear la carpeta del proyecto.\nPor favor inténtelo de nuevo.\n\n" + e.ToString(),
                                "Error al crear la carpeta del proyecto", MessageBoxButtons.OK, MessageBoxIcon.Error);
                todoBien = false;
                // After an exception the dialog opens again. The result of the retry is discarded
                // and this call returns false.
                this.Crear_Carpeta_Proyecto();         // Volvemos a ejecutar este método.
            }
            return todoBien;
        }

        /// <summary>
        /// Crear las subcarpetas necesarias para la estructura de directorios del proyecto, con su nombre correspondiente
        /// a partir de un Nombre y un directorio pasados por parámetros.
        /// </summary>
        /// <param name="nombreProyecto">String con el nombre del proyecto.</param>
        /// <param name="directorio">String con el directorio del proyecto.</param>
        /// <return>Boolean indicando si todo fue bien (true) o hubo algún error (false).</return>
        private Boolean Crear_Subcarpetas(string nombreProyecto, string directorio)
        {
            // Creamos la carpeta donde estará todo el código generado. No es oculta.
            Boolean todoBien = Crear_Carpeta(directorio, "Codigo_Generado", false);

            // Creamos la carpeta de los Picbox que se usarán. Carpeta oculta
            todoBien &= Crear_Carpeta(directorio, "_Imagenes_PicBoxes", true);

            // Creamos dos carpetas dentro de la carpeta del código generado. No son ocultas.
            // • Carpeta ADV_OBJ
            todoBien &= Crear_Carpeta(this.RutaDirectorio + "\\Codigo_Generado", "ADV_OBJ", false);
			
			// • Carpeta HVDVD_TS
            todoBien &= Crear_Carpeta(directorio + "\\Codigo_Generado", "HVDVD_TS", false);
			
            // Creamos una carpeta Images en ADV_OBJ para poder meter correctamente los archivos de los picbox.
            todoBien &= Crear_Carpeta(directorio + "\\Codigo_Generado\\ADV_OBJ", "images", false);

            // Creamos la carpeta de los archivos serializados. Será oculta.
            todoBien &= Crear_Carpeta(directorio, "_Objetos_Serializados", true);

            return todoBien;
        }

        /// <summary>
        /// Accedemos primero al objeto principal de toda la aplicación, de tipo Proyecto_HD_DVD. Una vez obtenido este objeto procedemos a 
        /// setear los valores del nuevo objeto. Después procedemos a comprobar si se ha seleccionado algún proyecto o no, en caso
        /// afirmativo mostramos el formulario principal, que obtiene los datos del proyecto.
        /// </summary>
        /// <param name="rutaProyecto">String con la ruta completa del proyecto.</param>
        private void Generar_Proyecto_Existente(string rutaProyecto)
        {
          	// The path text box is read-only and only filled by Buscar_Proyecto_Existente, so an
          	// empty value means no file was chosen.
          	if (rutaProyecto.Length != 0)
            {
                try
                {
                	// The loading form is shown first so it stays visible while the main form
                	// opens.
                	proyecto.pCarga.Show();
					
                    // Ocultamos el formulario de Bienvenida.
                    this.Hide();
                    
                    // Activamos el puntero de espera.
                    this.Cursor = Cursors.WaitCursor;

                    proyecto.RutaArchivoProyecto = rutaProyecto;
                    // esProyectoNuevo = false makes the main form load the existing file instead
                    // of initialising a new project.
                    proyecto.esProyectoNuevo = false;

                    this.Visible = false;
                    // Show, not ShowDialog: under Mono a modal main window blocks the input of
                    // its toolbar and of the generation options, which are separate forms.
                    proyecto.Show();
                }
                catch (Exception e)
                {
                    // On failure the loading form is hidden before the error message appears, and
                    // this form then closes.
                    proyecto.pCarga.Visible = false;
                    MessageBox.Show("Error grave al intentar abrir la aplicación.\n" + e.ToString() +
                        "\n\nLa aplicación se cerrará.", "Error grave", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }
            }
            else
            {
                MessageBox.Show("Por favor rellena el campo del nombre del proyecto",
                    "Falta rellenar un campo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Comprobamos que los tres campos del formulario estén rellenos y seguidamente comprobamos que el nombre
        /// del proyecto, new, no tenga ningún carácter especial rarito. Después creamos la nueva estructura de directorios,
        /// recogemos el nombre de la imagen escogida y creamos el archivo del proyecto en formato HDDVD.
        /// Después de todo hacemos una llamada a Serializar_Botones y Serializar_Titles de la clase principal y ocultamos
        /// este formulario para abrir el formulario principal de la aplicación, de tal forma que no podamos mostrar los dos
        /// formularios a la vez.
        /// </summary>
        /// <param name="nombreProyecto">String con el nombre del proyecto.</param>
        /// <param name="directorio">String con la ruta del directorio del proyecto.</param>
        /// <param name="rutaImagen">String con la ruta de la imagen del proyecto.</param>
        private void Generar_Nuevo_Proyecto(string nombreProyecto, string directorio, string rutaImagen)
        {
            // All three values must be non-empty. RutaImagen and RutaDirectorio are only set by
            // the browse dialogs, so this call needs them to have been assigned. The & operator
            // evaluates all three checks.
            if (directorio.Length != 0 & nombreProyecto.Length != 0 & rutaImagen.Length != 0)
            {
                // comprobamos que no tenga ningún carácter raro en el nombre del proyecto
                if (Detectar_Caracteres_Extranyos(nombreProyecto))
                {
                    NombreProyecto = nombreProyecto;
                    proyecto.pCarga.Show();
                    
                    // Activamos el puntero de espera.
                    this.Cursor = Cursors.WaitCursor;

                    // Creamos la estructura de tres subdirectorios donde meter los objetos que vamos a generar.
                    bool todoPerfecto = Crear_Subcarpetas(nombreProyecto, directorio);

                    // NombreImagen is the file name without its folder or extension, and is used
                    // to build the ".png" path written to the project file.
                    NombreImagen = Obtener_Nombre(rutaImagen);

                    // This sequence builds the project file as exactly four lines, in this order:
                    // the project directory, the image path (directory + image name + ".png"), the
                    // screen size as "WxH", and "0". Code that reads the file by line number
                    // through Leer_De_Fichero depends on this order.
                    bool todoBien = Crear_Archivo(directorio + "\\", nombreProyecto, ".proyectohddvd");		// Creamos el fichero de datos del proyecto.
                    // Escribir_En_Archivo appends, so each call adds one line after the previous
                    // ones. File.Create above starts the file empty, overwriting any file of the
                    // same name.
                    bool todoBien2 = Escribir_En_Archivo(directorio, directorio + "\\" + nombreProyecto + ".proyectohddvd");		// Escribimos en el archivo de proyecto la ruta
                                                                                                                // del archivo y de la imagen.
                    bool todoBien4 = Escribir_En_Archivo(directorio + "\\" + NombreImagen + ".png", directorio + "\\" + NombreProyecto + ".proyectohddvd");

                    // Escribimos la resolución del formulario que ha usado el diseñador para diseñar los botones
                    // (los controles). Esto lo comprobaremos al cargar pantallaPrincipal.
                    // This writes the primary screen's size, stored at Load, as "WxH", for example
                    // "1920x1080".
                    bool todoBien5 = Escribir_En_Archivo(this.tamanyoFormulario.Width + "x" + this.tamanyoFormulario.Height, directorio + 
                                                         "\\" + NombreProyecto + ".proyectohddvd");

                    // "0" marks that no code has been generated yet for this project.
                    bool todoBien6 = Escribir_En_Archivo("0", directorio + "\\" + NombreProyecto + ".proyectohddvd");		// Escribimos que todavía no se ha generado el código.

                    // The serialized files are only written when every folder and every line of
                    // the project file were written. Otherwise the loading form is hidden and the
                    // user can retry.
                    if (todoBien && todoBien2 && todoBien4 && todoBien5 && todoBien6 && todoPerfecto)
                    {
                        try
                        {
                            // Serializamos diccionarios sin datos de radioButtons y sin datos de Titles.
                            proyecto.Serializar_Botones(new Dictionary<int, Boton>(), @directorio + "\\_Objetos_Serializados", NombreProyecto + ".bin");
                            proyecto.Serializar_Titles(new Dictionary<string, string>(), @directorio + "\\_Objetos_Serializados", NombreProyecto + "Titles.bin");

                            // The welcome form is hidden before the main form is shown, so the two
                            // forms are never shown together. Closing the main form closes this one.
                            this.Hide();
                            this.Visible = false;

                            // RutaArchivoProyecto, esProyectoNuevo and RutaInicialImagen are set
                            // before Show so the main form can read them when it opens.
                            proyecto.RutaArchivoProyecto = directorio + "\\" + NombreProyecto + ".proyectohddvd";
                            proyecto.esProyectoNuevo = true;
                            proyecto.RutaInicialImagen = rutaImagen;

                            proyecto.Show();

                        }
                        catch (Exception e)
                        {
                            // On failure the loading form is hidden, the error is shown, and this
                            // form closes.
                            proyecto.pCarga.Visible = false;
                            MessageBox.Show("Error en la aplicación.\n" + e.ToString()
                                + "\n\nLa aplicación se cerrará.", "Error grave", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.Close();
                        }
                    }
                    else
                    {
                    	// The loading form is hidden so the user can correct the input and try
                    	// again.
                    	proyecto.pCarga.Visible = false;
                        MessageBox.Show("Error al intentar crear el proyecto. Inténtelo de nuevo", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else    // Han escrito caracteres raros en el nombre del proyecto.
                {
                    string mensaje1 = "El campo 'Nombre del proyecto' contiene caracteres prohibidos.\nEl nombre no puede contener los caracteres:";
                    string mensaje2 = "  . : / \\ * ” ? < > | - ! @ · # $ % € & ¬ ( ) = ' ¿ ¡ ^ ` [ ] + ¨ ´ { } , ; . : º ª ";

                    MessageBox.Show(mensaje1 + mensaje2 + "\nPor favor especifica un nombre de proyecto correcto.",
                                        "Error en el campo de 'Nombre del proyecto'", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Only the name is cleared; the chosen directory and image stay set.
                    textBoxNombreProyecto.Text = "";
                }
            }
            else
            {
                MessageBox.Show("Hay algún campo vacío. Por favor rellena todos los campos.",
                                "Campo vacío", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
	}
}
