/*
 * Windows Forms dialog that edits the HD DVD project files kept under the project's _$Temp\ADV_OBJ
 * folder: the PlayList (VPLST000.xpl), the Markup (markup.xmu), the Manifest (manifest.xmf) and
 * script.js. On Load it reads the TitleSet defaults into the form and restores the dictionary of
 * Title ids from the project's Titles.bin. It then opens the three XmlDocuments and registers the
 * namespace prefixes that the later XPath queries use, so the Title, Chapter and save handlers
 * depend on Load having run. Adding or removing a Title or Chapter edits the in-memory PlayList
 * document, rewrites the file at once, and keeps the dictionary and the autocomplete collection of
 * ids in step with it. The public helpers for buttons, cues and script headers work on the
 * documents and paths their caller passes in, and the dialog hides itself instead of closing, so
 * its state survives between showings.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Generador_Codigo_HD_DVD {
	/// RESUMEN:
	/// A QUÉ SE REFIERE CADA MÉTODO Y POR QUÉ FUNCIONA, ASÍ COMO
	/// LA RELACIÓN DE CADA CONTROL CON CADA ATRIBUTO EN EL CÓDIGO HD DVD.
	/* 
		 
		 * Evento_Cancelar --> Evento_Cancelar del botón Cancelar.
		 
		 
		 * Evento_Guardar --> Click en el botón 'Ok' de la pestaña de generación de código. Llama al método OK_Click.
		 
		 
		 * Autocompletar_TextBoxes_Time --> Autocompletar la duración del video, en el caso del PrimaryAudioVideoClip,
		 *		con la misma duración que se ha escrito en el campo titleDuration.
		 
		 
		 * Evento_Mostrar_Titles --> Mostrar Titles. Llama al método Mostrar_Titles().
		 
		 
		 * Activar_PrimaryAudioVideoClip --> Click en checkBox. Acedemos a este método mediante el componente gráfico <CheckBox>.
		 *		--> Nos permite habilitar o deshabilitar los campos del PrimaryAudioVideoClip.
		 
		 
		 * Evento_Buscar_Video --> Mediante este evento podemos escoger el video (File --> OpenDialog)
		 
		 
		 * Evento_Anyadir_Title --> Evento del botón 'Añadir Title'. Llama al método Anyadir_Title().
		 
		 
		 * Evento_Activar_Autocompletar --> Evento que autocompleta los textBoxes que contienen volcada una colección de
		 *		Strings, en este caso se utiliza la colección de Titles.
		 
		 
		 * Evento_Quitar_Title --> Evento del botón 'Eliminar Title'. Llama al método Quitar_Title().
		 
		 
		 * Evento_Anyadir_Chapter --> El evento click en el botón 'Añadir' de la pestaña de generación de código en C#,
		 *		llama al método Anyadir_Chapter(), pasándole como parámetro el Title en el que se va a añadir el nuevo
		 *		Chapter (se utiliza el contenido de TextBox 'Chapter in Title').
		 
		 
		 * Cargar_XMLDocuments --> Una vez mostrado el formulario, nos carga los 3 XMLDocuments que vamos a modificar,
		 *		así como los NameSpaceManager correspondientes.
		 
		 
		 * Obtener_URI_NameSpace --> Obtiene la URI que corresponde al NameSpace de dicho XmlDocument.
		 
		 
		 * Literal_XPath --> Escribe el id de un Title como literal de XPath, aunque contenga apóstrofos.
		 
		 
		 * OK_Click --> Compruebo que los TextBox de TimeBase, TickBase y StreamingBuffer son valores numéricos.
		 *		En caso afirmativo, primero comprueba los valores numéricos, con respecto a los establecidos por
		 *		defecto. Además, el valor de DefaultLanguage debe ser un valor de texto no numérico.
		 
		 
		 * Comprobar_TextBox_Numerico --> Comprueba que el valor especificado en el TextBox es numérico y no vacío.
		 
		 
		 * Anyadir_Title --> Añade el correspondiente Title. Al añadir le pasamos id, titleDuration, titleNumber,
		 *		displayName, onEnd, titleTimeBegin, titleTimeEnd, dataSource y src que se especifican en el documento
		 *		PlayList.xpl. Comprobamos que no haya campos vacíos, utilizando el método Comprobar_TextBox_Numerico()
		 *		para los campos numéricos. En caso de estar todo lleno y correcto, añadimos el Title, haciendo una
		 *		copia del video seleccionado.
		 
		 
		 * Comprobar_Numero --> Comprueba que el valor especificado en el TextBox es menor a 60.
		 
		 
		 * Mostrar_Datos_Nuevo_Title --> Mostrar un MessageBox con los datos especificados para el nuevo Title.
		 
		 
		 * Anyadir_Chapter --> Añade el correspondiente Chapter. Comprobamos que no haya campos vacíos, utilizando
		 *		el método Comprobar_TextBox_Numerico().En caso de estar todo lleno y correcto, añadimos el Chapter, 
		 *		utilizando las variables globales de la PlayList y sus atributos.
		 
		 
		 * Escoger_Video --> Al escoger un video, guardaremos su ruta de origen y la ruta de destino dentro de la
		 *		carpeta HVDVD_TS del proyecto, donde se copiará al añadir el Title.
		 
		 
		 * Quitar_Title -->Quitar el Title que especifiquemos en el campo 'Id Title a quitar'. Llamaremos al método 
		 *		Borrar_Nodo. Si el Title tenía un video asociado, también éste se borrará además de
		 *		lo borrado por la función.
		 
		 * Insertar_Title_En_Diccionario --> método para insertar un Title en el Diccionario que contiene un string
		 * que representa el nombre del video, y un string que contiene la ruta del video.
		 
		 * Borrar_Elemento_Diccionario --> Borrar un elemento del diccionario, lo buscaremos por el 'key'.
		 
		 * Insertar_Title_En_Coleccion --> método para insertar un Title en la Colección de Titles, para utilizarla
		 * posteriormente en el autocompletado de los componentes de texto que nos interese.
		 
		 * Extraer_Valor_Diccionario --> Extrae el valor buscado por la id del Title.
		 
		 
		 * Resetear_TextBoxes --> Borrar y resetear las cajas de texto al valor por defecto.
		 
		 
		 * Mostrar_Titles --> Muestra un MessageBox con los Titles que estén añadidos actualmente a nivel temporal.
		 
		 * Deserializar_Titles --> Metodo que deserializa el diccionario de Titles con el fin de recuperar los Titles h
		 *		añadidos en al proyecto.
		 
		 * Anyadir_Nodo_al_Final --> Método que nos permite añadir un nodo al final del documento XML en el nodo PADRE
		 *		del nodo ORIGEN que le pasemos al mismo.
		 
		 * Borrar_Nodo --> Método que borra, del nodo PADRE del nodo seleccionado, el nodo seleccionado.
		 
		 * Guardar_Parametros_PlayList --> Método que guarda los cambios de los parámetros predeterminados de la PlayList,
		 *		con los valores especificados en los campos y para el PlayList y el Markup.
		 
		 * Leer_Valores_Defecto_PlayList --> Método que obtiene los valores almacenados en el documento PlayList.xpl.
		 
		 * Agregar_Title --> Método que añade un Title a la PlayList.
		 
		 * Agregar_ApplicationResource --> Método que añade un ApplicationResource a un Title de la PlayList.
		 
		 * Agregar_ChapterList --> Método que añade una ChapterList a un Title.
		 
		 * Agregar_Nodo_Chapter --> Método que añade un Chapter a un Title.
		 
		 * Agregar_Boton_Body --> Método que añade un botón en el Body del Markup.
		 
		 * Copiar_Id_Portapapeles --> Método que copia el id de un Title en el portapapeles.
		 
		 * Insertar_Funcion_Script --> Método que añade la cabecera de una función en el script.
		 
		 * Agregar_Evento_Foco --> Método que añade los nodos del evento de foco en los archivos TODOS los archivos .xml de los botones.
		 
		 * Agregar_Evento_Click --> Método que añade los nodos del evento click en los archivos TODOS los archivos .xml de los botones.
		 
		 * Eliminar_Cabecera_Script --> Método que elimina la cabecera de una función en el script.
		 
	 */
	public class GeneradorCodigo : System.Windows.Forms.Form
	{
		/// <summary>
		/// Container that owns tooltip1; Dispose releases it together with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Button botonGuardar;
		private Button botonCancelar;
		/// <summary>
		/// One ToolTip serves every control on the form; it is created with the components
		/// container so it is disposed with it.
		/// </summary>
		private ToolTip tooltip1;
		private GroupBox groupBoxTitle;
		private Label labelPunto3;
		private TextBox textBoxDataSource;
		private TextBox textBoxDisplayName;
		private TextBox textBoxFF;
		private TextBox textBoxOnEnd;
		private TextBox textBoxSS;
		private TextBox textBoxMM;
		private Label label5;
		/// <summary>
		/// textBoxHH, textBoxMM, textBoxSS and textBoxFF hold titleDuration as two-digit hours,
		/// minutes, seconds and frames; leaving any of them runs Autocompletar_TextBoxes_Time,
		/// which copies them into the titleTimeEnd boxes.
		/// </summary>
		private TextBox textBoxHH;
		private TextBox textBoxTitleNumber;
		private TextBox textBoxID;
		private TextBox textBoxSrc;
		private Label labelId;
		private Label labelDataSource;
		private Label labelPunto2;
		private Label labelSrc;
		private Label labelTitleDuration;
		private TextBox textBoxFF3;
		private Label labePunto1;
		private Button botonSrc;
		private TextBox textBoxSS3;
		private Label labelOnEnd;
		private Label label4;
		private TextBox textBoxMM3;
		private Label labelTitleTimeBegin;
		/// <summary>
		/// Boxes ending in 3 hold titleTimeEnd and boxes ending in 2 hold titleTimeBegin of the
		/// PrimaryAudioVideoClip; they are read-only and are filled from the duration boxes rather
		/// than typed in.
		/// </summary>
		private TextBox textBoxHH3;
		private Label label2;
		private Label labelDisplayName;
		private Label labelTitleNumber;
		private Label label6;
		private TextBox textBoxHH2;
		private Label labelTitleTimeEnd;
		private TextBox textBoxMM2;
		private Button botonCrearTitle;
		private Label label8;
		private TextBox textBoxSS2;
		private Label label1;
		private TextBox textBoxFF2;
		private Label labelKB;
		private Label labelStreamingBuffer;
		private TextBox textBoxStreamingBuffer;
		private TextBox textBoxtimeBase;
		private Label labelTimeBase;
		private Label labelDefaultLanguage;
		private TextBox textBoxdefaultLanguage;
		private Label labelFps;
		private Label labelTickBase;
		private TextBox textBoxTickBase;
		private GroupBox groupBoxPlayList;
		private GroupBox groupBoxChapter;
		private Label label3;
		private Label labelChapterTitleTimeBegin;
		private Label label9;
		/// <summary>
		/// Boxes ending in 4 hold the titleTimeBegin of a new Chapter; Anyadir_Chapter requires
		/// each of them to hold exactly two digits.
		/// </summary>
		private TextBox textBoxHH4;
		private TextBox textBoxMM4;
		private TextBox textBoxSS4;
		private Label label10;
		private TextBox textBoxFF4;
		private Button botonChapter;
		/// <summary>
		/// Holds the id of the Title that receives the Chapter; Anyadir_Chapter accepts it only
		/// when it is a key of diccionarioTitlesAnyadidos.
		/// </summary>
		private TextBox textBoxChapterTitle;
		private Label labelTitleChapter;
		/// <summary>
		/// Starts checked with the clip fields enabled; every CheckedChanged inverts the Enabled
		/// state of those fields, so they stay in step with the box only because both start in the
		/// enabled state.
		/// </summary>
		private CheckBox checkBoxPrimaryAudioVideoClip;
		private PictureBox pictureBoxVerTitles3;
		private PictureBox pictureBoxVerTitles2;
		private GroupBox groupQuitarTitle;
		private PictureBox pictureBoxVerTitles1;
		private Button botonBorrarTitle;
		/// <summary>
		/// Id of the Title to delete, passed as typed to Quitar_Title.
		/// </summary>
		private TextBox textBoxTitleQuitar;
		private Label labelTitleQuitar;
		private Label label7;
		// CREO LOS XMLDocuments QUE USARÉ EN ESTE FORM PARA LEER Y MODIFICAR LOS DATOS EN LOS ARCHIVOS.
		// LOS INICIALIZO PORQUE SINO ME DARÁ ERROR DE VALORES NULOS, YA QUE ESTOS SE INICIALIZAN EN EL EVENTO LOAD,
		// YA QUE ASIGNO EL VALOR A ESTAS CON LA INFO DE LOS ARCHIVOS .XMF, .XMU, .XPL, <Plantillas .XML y .XMS')).
		public XmlDocument documentoManifest = new XmlDocument();
		public XmlDocument documentoMarkup = new XmlDocument();
		/// <summary>
		/// documentoPlayList is the in-memory copy of VPLST000.xpl that the Title and Chapter
		/// methods change; after each change the file is truncated and rewritten from this object,
		/// so edits made here reach disk only through those saves.
		/// </summary>
		public XmlDocument documentoPlayList = new XmlDocument();
		// Indicamos la ubicación de la plantilla de Title
		public string rutaPlantillaTitle = "Recursos\\SubPlantillas\\Title.xml";
		// A LAS RUTAS HARDCODED LES AÑADO EL DIRECTORIO INICIAL EN EL QUE SE ESTÁ TRABAJANDO,
		// AL LLAMAR AL CONSTRUCTOR DE ESTA CLASE.
		private string _TimeBase;
		/// <summary>
		/// _TimeBase, _TickBase, _DefaultLanguage and _StreamingBuffer hold the TitleSet and
		/// Configuration values: as read from the PlayList on Load (for example "60fps"), or as
		/// accepted by OK_Click, which appends "fps" to timeBase and tickBase before saving them.
		/// </summary>
		private string _TickBase;
		private string _DefaultLanguage;
		private string _StreamingBuffer;
		/// <summary>
		/// The four file paths stay null until GeneradorCodigo_Load builds them from
		/// RutaDirectorio.
		/// </summary>
		public string rutaManifest;
		public string rutaMarkup;
		public string rutaPlayList;
		public string rutaScript;
		/// <summary>
		/// The three namespace managers are null until Cargar_XMLDocuments fills them; any XPath
		/// query that passes one of them before that point has no prefix bindings to use.
		/// </summary>
		public XmlNamespaceManager nameSpacePlayList;
		public XmlNamespaceManager nameSpaceManifest;
		public XmlNamespaceManager nameSpaceMarkup;
		public string prefijoManifest = "_manifest";
		public string prefijoMarkup = "_markup";
		public string prefijoPlayList = "_playlist";
		/// <summary>
		/// Extra Markup prefixes; Cargar_XMLDocuments binds them to the URIs held in the root
		/// element's third and fourth attributes.
		/// </summary>
		public string prefijoMarkupStyle = "style";
		public string prefijoMarkupState = "state";
		// Ruta en el disco de las imágenes de los botones, a la que se refieren el Markup, la PlayList y el Manifest.
		public const string rutaImagenesDisco = "file:///dvddisc/ADV_OBJ/images/";
		/// <summary>
		/// Full Windows path where the chosen video is copied when a Title is added; set by
		/// Escoger_Video and reset to null after each Title is added, so null here means no video
		/// has been picked for the next Title.
		/// </summary>
		private string RutaDestinoVideoWindows;
		/// <summary>
		/// Full Windows path of the video the user picked; Anyadir_Title copies it to
		/// RutaDestinoVideoWindows.
		/// </summary>
		private string RutaOrigenVideoWindows;
		/// <summary>
		/// Project root folder; every project file path in this form is built by appending a
		/// relative path to it.
		/// </summary>
		private string RutaDirectorio;
		private string NombreProyecto;
		/// <summary>
		/// Main window, used to close the application when loading fails, to enable its save
		/// option, to hide its pCarga control and to list the buttons still tied to a Title.
		/// </summary>
		private Proyecto_HD_DVD FormPrincipal;
		/// <summary>
		/// Chosen in the constructor; when true, Deserializar_Titles starts with an empty
		/// dictionary instead of reading Titles.bin.
		/// </summary>
		private bool esNuevoProyecto;
		/// <summary>
		/// Number of Titles currently in diccionarioTitlesAnyadidos; Load shows numTitles + 1 as
		/// the next titleNumber.
		/// </summary>
		public int numTitles;
		// INSTANCIAMOS EL DICCIONARIO QUE CONTENDRÁ TODOS LOS TITLES AÑADIDOS CON SU CORRESPONDIENTE
		// RUTA DE VIDEO ASOCIADO, DONDE KEY SERÁ EL ID DEL TITLE, Y VALUE SERÁ EL NOMBRE DEL VIDEO CON SU EXTENSIÓN
		public Dictionary<string,string> diccionarioTitlesAnyadidos = new Dictionary<string, string>();
			// INSTANCIAMOS LA COLECCIÓN QUE CONTENDRÁ LOS NOMBRES DE TODOS LOS TITLES,
			// CON LA FINALIDAD DE RECUPERARLOS TODOS EN EL AUTOCOMPLETADO DE TEXTBOXES.
		public AutoCompleteStringCollection coleccionTitlesAnyadidos = new AutoCompleteStringCollection();
		// TAMBIÉN CREO UNA COLECCIÓN PARA EL AUTOCOMPLETADO DEL TEXTBOXA DATASOURCE.
		private AutoCompleteStringCollection coleccionDataSource = new AutoCompleteStringCollection();

		// Constructor
		public GeneradorCodigo(string rutaDirectorio, string nombreProyecto, bool esNuevo, Proyecto_HD_DVD formPrincipal) {
			// Only stores the arguments and builds the controls; the files are read later, in the
			// Load event, because the paths depend on RutaDirectorio.
			RutaDirectorio = rutaDirectorio;
			NombreProyecto = nombreProyecto;
			esNuevoProyecto = esNuevo;
			FormPrincipal = formPrincipal;
			
			InitializeComponent();
		}

		/// <summary>
		/// Standard form disposal: releases the components container (and with it the tooltip) when
		/// called from Dispose(), then lets the base form release its controls.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null)
				components.Dispose ();
			base.Dispose (disposing);
		}

		#region Código generado por el Diseñador de Windows Forms

		/// <summary>
		/// Image next to the id box; clicking it copies the typed id to the clipboard so it can be
		/// pasted into onEnd.
		/// </summary>
		private PictureBox pictureBoxCopiar;

		/// <summary>
		/// Creates every control, sets positions, sizes, tab order and tooltip texts, nests the
		/// controls inside the group boxes and wires the event handlers that drive the rest of the
		/// class.
		/// </summary>
		private void InitializeComponent () {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneradorCodigo));
			this.tooltip1 = new System.Windows.Forms.ToolTip(this.components);
			this.labelPunto3 = new System.Windows.Forms.Label();
			this.textBoxDataSource = new System.Windows.Forms.TextBox();
			this.textBoxDisplayName = new System.Windows.Forms.TextBox();
			this.textBoxFF = new System.Windows.Forms.TextBox();
			this.textBoxOnEnd = new System.Windows.Forms.TextBox();
			this.textBoxSS = new System.Windows.Forms.TextBox();
			this.textBoxMM = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxHH = new System.Windows.Forms.TextBox();
			this.textBoxTitleNumber = new System.Windows.Forms.TextBox();
			this.textBoxID = new System.Windows.Forms.TextBox();
			this.labelId = new System.Windows.Forms.Label();
			this.labelDataSource = new System.Windows.Forms.Label();
			this.labelPunto2 = new System.Windows.Forms.Label();
			this.labelTitleDuration = new System.Windows.Forms.Label();
			this.textBoxFF3 = new System.Windows.Forms.TextBox();
			this.labePunto1 = new System.Windows.Forms.Label();
			this.textBoxSS3 = new System.Windows.Forms.TextBox();
			this.labelOnEnd = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxMM3 = new System.Windows.Forms.TextBox();
			this.labelTitleTimeBegin = new System.Windows.Forms.Label();
			this.textBoxHH3 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.labelDisplayName = new System.Windows.Forms.Label();
			this.labelTitleNumber = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.textBoxHH2 = new System.Windows.Forms.TextBox();
			this.labelTitleTimeEnd = new System.Windows.Forms.Label();
			this.textBoxMM2 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.textBoxSS2 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxFF2 = new System.Windows.Forms.TextBox();
			this.labelKB = new System.Windows.Forms.Label();
			this.labelStreamingBuffer = new System.Windows.Forms.Label();
			this.textBoxStreamingBuffer = new System.Windows.Forms.TextBox();
			this.textBoxtimeBase = new System.Windows.Forms.TextBox();
			this.labelTimeBase = new System.Windows.Forms.Label();
			this.labelDefaultLanguage = new System.Windows.Forms.Label();
			this.textBoxdefaultLanguage = new System.Windows.Forms.TextBox();
			this.labelFps = new System.Windows.Forms.Label();
			this.labelTickBase = new System.Windows.Forms.Label();
			this.textBoxTickBase = new System.Windows.Forms.TextBox();
			this.botonChapter = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.labelChapterTitleTimeBegin = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.textBoxHH4 = new System.Windows.Forms.TextBox();
			this.textBoxMM4 = new System.Windows.Forms.TextBox();
			this.textBoxSS4 = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.textBoxFF4 = new System.Windows.Forms.TextBox();
			this.botonGuardar = new System.Windows.Forms.Button();
			this.botonCancelar = new System.Windows.Forms.Button();
			this.textBoxSrc = new System.Windows.Forms.TextBox();
			this.labelSrc = new System.Windows.Forms.Label();
			this.botonSrc = new System.Windows.Forms.Button();
			this.botonCrearTitle = new System.Windows.Forms.Button();
			this.textBoxChapterTitle = new System.Windows.Forms.TextBox();
			this.labelTitleChapter = new System.Windows.Forms.Label();
			this.checkBoxPrimaryAudioVideoClip = new System.Windows.Forms.CheckBox();
			this.pictureBoxVerTitles3 = new System.Windows.Forms.PictureBox();
			this.pictureBoxVerTitles2 = new System.Windows.Forms.PictureBox();
			this.groupQuitarTitle = new System.Windows.Forms.GroupBox();
			this.pictureBoxVerTitles1 = new System.Windows.Forms.PictureBox();
			this.botonBorrarTitle = new System.Windows.Forms.Button();
			this.textBoxTitleQuitar = new System.Windows.Forms.TextBox();
			this.labelTitleQuitar = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.pictureBoxCopiar = new System.Windows.Forms.PictureBox();
			this.groupBoxTitle = new System.Windows.Forms.GroupBox();
			this.groupBoxPlayList = new System.Windows.Forms.GroupBox();
			this.groupBoxChapter = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerTitles3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerTitles2)).BeginInit();
			// Layout is suspended on each container while the controls are added and sized; the
			// matching ResumeLayout and PerformLayout calls at the end apply it in one pass.
			this.groupQuitarTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerTitles1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCopiar)).BeginInit();
			this.groupBoxTitle.SuspendLayout();
			this.groupBoxPlayList.SuspendLayout();
			this.groupBoxChapter.SuspendLayout();
			this.SuspendLayout();
			// 
			// tooltip1
			// 
			this.tooltip1.AutoPopDelay = 30000;
			this.tooltip1.InitialDelay = 100;
			// Balloon tooltip with an info icon; the 30000 ms AutoPopDelay keeps each explanation
			// on screen for thirty seconds, and the 100 ms delays make it appear almost at once.
			this.tooltip1.IsBalloon = true;
			this.tooltip1.ReshowDelay = 100;
			this.tooltip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.tooltip1.ToolTipTitle = "Información";
			// 
			// labelPunto3
			// 
			this.labelPunto3.AutoSize = true;
			this.labelPunto3.Location = new System.Drawing.Point(548, 30);
			this.labelPunto3.Name = "labelPunto3";
			this.labelPunto3.Size = new System.Drawing.Size(10, 15);
			this.labelPunto3.TabIndex = 36;
			this.labelPunto3.Text = ":";
			// Longer tooltip texts come from the form's resource file through the
			// ComponentResourceManager created above, keyed by control name plus ".ToolTip".
			this.tooltip1.SetToolTip(this.labelPunto3, resources.GetString("labelPunto3.ToolTip"));
			// 
			// textBoxDataSource
			// 
			this.textBoxDataSource.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			// The suggestion list comes from AutoCompleteCustomSource, which
			// Evento_Activar_Autocompletar assigns when the box gains focus.
			this.textBoxDataSource.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.textBoxDataSource.Location = new System.Drawing.Point(493, 160);
			this.textBoxDataSource.MaxLength = 20;
			this.textBoxDataSource.Name = "textBoxDataSource";
			this.textBoxDataSource.Size = new System.Drawing.Size(90, 23);
			this.textBoxDataSource.TabIndex = 38;
			this.tooltip1.SetToolTip(this.textBoxDataSource, resources.GetString("textBoxDataSource.ToolTip"));
			// Entering the box attaches coleccionDataSource, so the four accepted dataSource
			// values are offered as suggestions.
			this.textBoxDataSource.Enter += new System.EventHandler(this.Evento_Activar_Autocompletar);
			// 
			// textBoxDisplayName
			// 
			this.textBoxDisplayName.Location = new System.Drawing.Point(243, 69);
			this.textBoxDisplayName.MaxLength = 40;
			this.textBoxDisplayName.Name = "textBoxDisplayName";
			this.textBoxDisplayName.Size = new System.Drawing.Size(146, 23);
			this.textBoxDisplayName.TabIndex = 26;
			this.tooltip1.SetToolTip(this.textBoxDisplayName, "El atributo displayName del elemento <Title> define el nombre\r\ndel Title.");
			// 
			// textBoxFF
			// 
			this.textBoxFF.Location = new System.Drawing.Point(563, 27);
			this.textBoxFF.MaxLength = 2;
			this.textBoxFF.Name = "textBoxFF";
			this.textBoxFF.Size = new System.Drawing.Size(21, 23);
			this.textBoxFF.TabIndex = 24;
			this.tooltip1.SetToolTip(this.textBoxFF, resources.GetString("textBoxFF.ToolTip"));
			// Each duration box runs Autocompletar_TextBoxes_Time on Leave, so the clip begin and
			// end times follow the duration as soon as focus moves on.
			this.textBoxFF.Leave += new System.EventHandler(this.Autocompletar_TextBoxes_Time);
			// 
			// textBoxOnEnd
			// 
			this.textBoxOnEnd.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.textBoxOnEnd.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.textBoxOnEnd.Location = new System.Drawing.Point(465, 69);
			this.textBoxOnEnd.MaxLength = 25;
			this.textBoxOnEnd.Name = "textBoxOnEnd";
			this.textBoxOnEnd.Size = new System.Drawing.Size(118, 23);
			this.textBoxOnEnd.TabIndex = 27;
			this.tooltip1.SetToolTip(this.textBoxOnEnd, resources.GetString("textBoxOnEnd.ToolTip"));
			// Entering onEnd attaches the collection of Title ids, since onEnd names the Title to
			// go to when this one ends.
			this.textBoxOnEnd.Enter += new System.EventHandler(this.Evento_Activar_Autocompletar);
			// 
			// textBoxSS
			// 
			this.textBoxSS.Location = new System.Drawing.Point(521, 27);
			this.textBoxSS.MaxLength = 2;
			this.textBoxSS.Name = "textBoxSS";
			this.textBoxSS.Size = new System.Drawing.Size(21, 23);
			this.textBoxSS.TabIndex = 23;
			this.tooltip1.SetToolTip(this.textBoxSS, resources.GetString("textBoxSS.ToolTip"));
			this.textBoxSS.Leave += new System.EventHandler(this.Autocompletar_TextBoxes_Time);
			// 
			// textBoxMM
			// 
			this.textBoxMM.Location = new System.Drawing.Point(478, 27);
			this.textBoxMM.MaxLength = 2;
			this.textBoxMM.Name = "textBoxMM";
			this.textBoxMM.Size = new System.Drawing.Size(21, 23);
			this.textBoxMM.TabIndex = 22;
			this.tooltip1.SetToolTip(this.textBoxMM, resources.GetString("textBoxMM.ToolTip"));
			this.textBoxMM.Leave += new System.EventHandler(this.Autocompletar_TextBoxes_Time);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(232, 198);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(10, 15);
			this.label5.TabIndex = 53;
			this.label5.Text = ":";
			this.tooltip1.SetToolTip(this.label5, "El atributo titleTimeEnd del elemento <PrimaryAudioVideoClip> especifica  el final\r\nefectivo del video dentro del <Title>, con el formato Horas:Minutos:Segundos:Frames.");
			// 
			// textBoxHH
			// 
			this.textBoxHH.Location = new System.Drawing.Point(439, 27);
			this.textBoxHH.MaxLength = 2;
			this.textBoxHH.Name = "textBoxHH";
			this.textBoxHH.Size = new System.Drawing.Size(21, 23);
			this.textBoxHH.TabIndex = 21;
			this.tooltip1.SetToolTip(this.textBoxHH, resources.GetString("textBoxHH.ToolTip"));
			this.textBoxHH.Leave += new System.EventHandler(this.Autocompletar_TextBoxes_Time);
			// 
			// textBoxTitleNumber
			// 
			this.textBoxTitleNumber.Location = new System.Drawing.Point(91, 69);
			// MaxLength limits only what the user types to one character; the form itself can
			// write longer values such as "10" after adding Titles.
			this.textBoxTitleNumber.MaxLength = 1;
			this.textBoxTitleNumber.Name = "textBoxTitleNumber";
			this.textBoxTitleNumber.Size = new System.Drawing.Size(21, 23);
			this.textBoxTitleNumber.TabIndex = 25;
			this.tooltip1.SetToolTip(this.textBoxTitleNumber, resources.GetString("textBoxTitleNumber.ToolTip"));
			// 
			// textBoxID
			// 
			this.textBoxID.Location = new System.Drawing.Point(52, 27);
			this.textBoxID.MaxLength = 25;
			this.textBoxID.Name = "textBoxID";
			this.textBoxID.Size = new System.Drawing.Size(118, 23);
			this.textBoxID.TabIndex = 20;
			this.tooltip1.SetToolTip(this.textBoxID, "El atributo id del elemento <Title> especifica el identificador único\r\nque puede tener cada Title.");
			// 
			// labelId
			// 
			this.labelId.AutoSize = true;
			this.labelId.Location = new System.Drawing.Point(24, 30);
			this.labelId.Name = "labelId";
			this.labelId.Size = new System.Drawing.Size(20, 15);
			this.labelId.TabIndex = 24;
			this.labelId.Text = "id:";
			this.tooltip1.SetToolTip(this.labelId, "El atributo id del elemento <Title> especifica el identificador único\r\nque puede tener cada Title.");
			// 
			// labelDataSource
			// 
			this.labelDataSource.AutoSize = true;
			this.labelDataSource.Location = new System.Drawing.Point(416, 163);
			this.labelDataSource.Name = "labelDataSource";
			this.labelDataSource.Size = new System.Drawing.Size(69, 15);
			this.labelDataSource.TabIndex = 34;
			this.labelDataSource.Text = "dataSource:";
			this.tooltip1.SetToolTip(this.labelDataSource, resources.GetString("labelDataSource.ToolTip"));
			// 
			// labelPunto2
			// 
			this.labelPunto2.AutoSize = true;
			this.labelPunto2.Location = new System.Drawing.Point(505, 30);
			this.labelPunto2.Name = "labelPunto2";
			this.labelPunto2.Size = new System.Drawing.Size(10, 15);
			this.labelPunto2.TabIndex = 23;
			this.labelPunto2.Text = ":";
			this.tooltip1.SetToolTip(this.labelPunto2, resources.GetString("labelPunto2.ToolTip"));
			// 
			// labelTitleDuration
			// 
			this.labelTitleDuration.AutoSize = true;
			this.labelTitleDuration.Location = new System.Drawing.Point(353, 30);
			this.labelTitleDuration.Name = "labelTitleDuration";
			this.labelTitleDuration.Size = new System.Drawing.Size(76, 15);
			this.labelTitleDuration.TabIndex = 22;
			this.labelTitleDuration.Text = "titleDuration:";
			this.tooltip1.SetToolTip(this.labelTitleDuration, resources.GetString("labelTitleDuration.ToolTip"));
			// 
			// textBoxFF3
			// 
			this.textBoxFF3.Location = new System.Drawing.Point(248, 195);
			this.textBoxFF3.MaxLength = 2;
			this.textBoxFF3.Name = "textBoxFF3";
			// Read-only because titleTimeEnd is copied from titleDuration by
			// Autocompletar_TextBoxes_Time.
			this.textBoxFF3.ReadOnly = true;
			this.textBoxFF3.Size = new System.Drawing.Size(21, 23);
			this.textBoxFF3.TabIndex = 42;
			this.tooltip1.SetToolTip(this.textBoxFF3, "El atributo titleTimeEnd del elemento <PrimaryAudioVideoClip> especifica  el final\r\nefectivo del video dentro del <Title>, con el formato Horas:Minutos:Segundos:Frames.");
			// 
			// labePunto1
			// 
			this.labePunto1.AutoSize = true;
			this.labePunto1.Location = new System.Drawing.Point(465, 30);
			this.labePunto1.Name = "labePunto1";
			this.labePunto1.Size = new System.Drawing.Size(10, 15);
			this.labePunto1.TabIndex = 20;
			this.labePunto1.Text = ":";
			this.tooltip1.SetToolTip(this.labePunto1, resources.GetString("labePunto1.ToolTip"));
			// 
			// textBoxSS3
			// 
			this.textBoxSS3.Location = new System.Drawing.Point(205, 195);
			this.textBoxSS3.MaxLength = 2;
			this.textBoxSS3.Name = "textBoxSS3";
			this.textBoxSS3.ReadOnly = true;
			this.textBoxSS3.Size = new System.Drawing.Size(21, 23);
			this.textBoxSS3.TabIndex = 41;
			this.tooltip1.SetToolTip(this.textBoxSS3, "El atributo titleTimeEnd del elemento <PrimaryAudioVideoClip> especifica  el final\r\nefectivo del video dentro del <Title>, con el formato Horas:Minutos:Segundos:Frames.");
			// 
			// labelOnEnd
			// 
			this.labelOnEnd.AutoSize = true;
			this.labelOnEnd.Location = new System.Drawing.Point(419, 72);
			this.labelOnEnd.Name = "labelOnEnd";
			this.labelOnEnd.Size = new System.Drawing.Size(41, 15);
			this.labelOnEnd.TabIndex = 25;
			this.labelOnEnd.Text = "onEnd:";
			this.tooltip1.SetToolTip(this.labelOnEnd, resources.GetString("labelOnEnd.ToolTip"));
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(149, 163);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(10, 15);
			this.label4.TabIndex = 38;
			this.label4.Text = ":";
			this.tooltip1.SetToolTip(this.label4, "El atributo titleTimeBegin del elemento <PrimaryAudioVideoClip> especifica  el comienzo\r\nefectivo del video dentro del <Title>, con el formato Horas:Minutos:Segundos:Frames.");
			// 
			// textBoxMM3
			// 
			this.textBoxMM3.Location = new System.Drawing.Point(162, 195);
			this.textBoxMM3.MaxLength = 2;
			this.textBoxMM3.Name = "textBoxMM3";
			this.textBoxMM3.ReadOnly = true;
			this.textBoxMM3.Size = new System.Drawing.Size(21, 23);
			this.textBoxMM3.TabIndex = 40;
			this.tooltip1.SetToolTip(this.textBoxMM3, "El atributo titleTimeEnd del elemento <PrimaryAudioVideoClip> especifica  el final\r\nefectivo del video dentro del <Title>, con el formato Horas:Minutos:Segundos:Frames.");
			// 
			// labelTitleTimeBegin
			// 
			this.labelTitleTimeBegin.AutoSize = true;
			this.labelTitleTimeBegin.Location = new System.Drawing.Point(29, 162);
			this.labelTitleTimeBegin.Name = "labelTitleTimeBegin";
			this.labelTitleTimeBegin.Size = new System.Drawing.Size(85, 15);
			this.labelTitleTimeBegin.TabIndex = 39;
			this.labelTitleTimeBegin.Text = "titleTimeBegin:";
			this.tooltip1.SetToolTip(this.labelTitleTimeBegin, "El atributo titleTimeBegin del elemento <PrimaryAudioVideoClip> especifica  el comienzo\r\nefectivo del video dentro del <Title>, con el formato Horas:Minutos:Segundos:Frames.");
			// 
			// textBoxHH3
			// 
			this.textBoxHH3.Location = new System.Drawing.Point(122, 195);
			this.textBoxHH3.MaxLength = 2;
			this.textBoxHH3.Name = "textBoxHH3";
			this.textBoxHH3.ReadOnly = true;
			this.textBoxHH3.Size = new System.Drawing.Size(21, 23);
			this.textBoxHH3.TabIndex = 39;
			this.tooltip1.SetToolTip(this.textBoxHH3, "El atributo titleTimeEnd del elemento <PrimaryAudioVideoClip> especifica  el final\r\nefectivo del video dentro del <Title>, con el formato Horas:Minutos:Segundos:Frames.");
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(189, 163);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(10, 15);
			this.label2.TabIndex = 40;
			this.label2.Text = ":";
			this.tooltip1.SetToolTip(this.label2, "El atributo titleTimeBegin del elemento <PrimaryAudioVideoClip> especifica  el comienzo\r\nefectivo del video dentro del <Title>, con el formato Horas:Minutos:Segundos:Frames.");
			// 
			// labelDisplayName
			// 
			this.labelDisplayName.AutoSize = true;
			this.labelDisplayName.Location = new System.Drawing.Point(162, 72);
			this.labelDisplayName.Name = "labelDisplayName";
			this.labelDisplayName.Size = new System.Drawing.Size(75, 15);
			this.labelDisplayName.TabIndex = 19;
			this.labelDisplayName.Text = "displayName:";
			this.tooltip1.SetToolTip(this.labelDisplayName, "El atributo displayName del elemento <Title> define el nombre\r\ndel Title.");
			// 
			// labelTitleNumber
			// 
			this.labelTitleNumber.AutoSize = true;
			this.labelTitleNumber.Location = new System.Drawing.Point(14, 72);
			this.labelTitleNumber.Name = "labelTitleNumber";
			this.labelTitleNumber.Size = new System.Drawing.Size(71, 15);
			this.labelTitleNumber.TabIndex = 18;
			this.labelTitleNumber.Text = "titleNumber:";
			this.tooltip1.SetToolTip(this.labelTitleNumber, resources.GetString("labelTitleNumber.ToolTip"));
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(189, 198);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(10, 15);
			this.label6.TabIndex = 48;
			this.label6.Text = ":";
			this.tooltip1.SetToolTip(this.label6, "El atributo titleTimeEnd del elemento <PrimaryAudioVideoClip> especifica  el final\r\nefectivo del video dentro del <Title>, con el formato Horas:Minutos:Segundos:Frames.");
			// 
			// textBoxHH2
			// 
			this.textBoxHH2.Location = new System.Drawing.Point(122, 159);
			// Read-only because titleTimeBegin is set to 00 on each Leave of a duration box.
			this.textBoxHH2.MaxLength = 2;
			this.textBoxHH2.Name = "textBoxHH2";
			this.textBoxHH2.ReadOnly = true;
			this.textBoxHH2.Size = new System.Drawing.Size(21, 23);
			this.textBoxHH2.TabIndex = 34;
			this.tooltip1.SetToolTip(this.textBoxHH2, "El atributo titleTimeBegin del elemento <PrimaryAudioVideoClip> especifica  el comienzo\r\nefectivo del video dentro del <Title>, con el formato Horas:Minutos:Segundos:Frames.");
			// 
			// labelTitleTimeEnd
			// 
			this.labelTitleTimeEnd.AutoSize = true;
			this.labelTitleTimeEnd.Location = new System.Drawing.Point(29, 198);
			this.labelTitleTimeEnd.Name = "labelTitleTimeEnd";
			this.labelTitleTimeEnd.Size = new System.Drawing.Size(75, 15);
			this.labelTitleTimeEnd.TabIndex = 47;
			this.labelTitleTimeEnd.Text = "titleTimeEnd:";
			this.tooltip1.SetToolTip(this.labelTitleTimeEnd, "El atributo titleTimeEnd del elemento <PrimaryAudioVideoClip> especifica  el final\r\nefectivo del video dentro del <Title>, con el formato Horas:Minutos:Segundos:Frames.");
			// 
			// textBoxMM2
			// 
			this.textBoxMM2.Location = new System.Drawing.Point(162, 159);
			this.textBoxMM2.MaxLength = 2;
			this.textBoxMM2.Name = "textBoxMM2";
			this.textBoxMM2.ReadOnly = true;
			this.textBoxMM2.Size = new System.Drawing.Size(21, 23);
			this.textBoxMM2.TabIndex = 35;
			this.tooltip1.SetToolTip(this.textBoxMM2, "El atributo titleTimeBegin del elemento <PrimaryAudioVideoClip> especifica  el comienzo\r\nefectivo del video dentro del <Title>, con el formato Horas:Minutos:Segundos:Frames.");
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(149, 198);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(10, 15);
			this.label8.TabIndex = 46;
			this.label8.Text = ":";
			this.tooltip1.SetToolTip(this.label8, "El atributo titleTimeEnd del elemento <PrimaryAudioVideoClip> especifica  el final\r\nefectivo del video dentro del <Title>, con el formato Horas:Minutos:Segundos:Frames.");
			// 
			// textBoxSS2
			// 
			this.textBoxSS2.Location = new System.Drawing.Point(205, 159);
			this.textBoxSS2.MaxLength = 2;
			this.textBoxSS2.Name = "textBoxSS2";
			this.textBoxSS2.ReadOnly = true;
			this.textBoxSS2.Size = new System.Drawing.Size(21, 23);
			this.textBoxSS2.TabIndex = 36;
			this.tooltip1.SetToolTip(this.textBoxSS2, "El atributo titleTimeBegin del elemento <PrimaryAudioVideoClip> especifica  el comienzo\r\nefectivo del video dentro del <Title>, con el formato Horas:Minutos:Segundos:Frames.");
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(232, 163);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(10, 15);
			this.label1.TabIndex = 45;
			this.label1.Text = ":";
			this.tooltip1.SetToolTip(this.label1, "El atributo titleTimeBegin del elemento <PrimaryAudioVideoClip> especifica  el comienzo\r\nefectivo del video dentro del <Title>, con el formato Horas:Minutos:Segundos:Frames.");
			// 
			// textBoxFF2
			// 
			this.textBoxFF2.Location = new System.Drawing.Point(248, 159);
			this.textBoxFF2.MaxLength = 2;
			this.textBoxFF2.Name = "textBoxFF2";
			this.textBoxFF2.ReadOnly = true;
			this.textBoxFF2.Size = new System.Drawing.Size(21, 23);
			this.textBoxFF2.TabIndex = 37;
			this.tooltip1.SetToolTip(this.textBoxFF2, "El atributo titleTimeBegin del elemento <PrimaryAudioVideoClip> especifica  el comienzo\r\nefectivo del video dentro del <Title>, con el formato Horas:Minutos:Segundos:Frames.");
			// 
			// labelKB
			// 
			this.labelKB.AutoSize = true;
			this.labelKB.Location = new System.Drawing.Point(640, 28);
			this.labelKB.Name = "labelKB";
			this.labelKB.Size = new System.Drawing.Size(21, 15);
			this.labelKB.TabIndex = 5;
			this.labelKB.Text = "KB";
			this.tooltip1.SetToolTip(this.labelKB, "El elemento <StreamingBuffer> del elemento <Configuration>, define el\r\nbuffer de datos (en KB) que se utilizará en caso de contenido conectado \r\na la red.");
			// 
			// labelStreamingBuffer
			// 
			this.labelStreamingBuffer.AutoSize = true;
			this.labelStreamingBuffer.Location = new System.Drawing.Point(479, 28);
			this.labelStreamingBuffer.Name = "labelStreamingBuffer";
			this.labelStreamingBuffer.Size = new System.Drawing.Size(99, 15);
			this.labelStreamingBuffer.TabIndex = 6;
			this.labelStreamingBuffer.Text = "StreamingBuffer:";
			this.tooltip1.SetToolTip(this.labelStreamingBuffer, "El elemento <StreamingBuffer> del elemento <Configuration>, define el\r\nbuffer de datos (en KB) que se utilizará en caso de contenido conectado \r\na la red.");
			// 
			// textBoxStreamingBuffer
			// 
			this.textBoxStreamingBuffer.Location = new System.Drawing.Point(584, 25);
			this.textBoxStreamingBuffer.Name = "textBoxStreamingBuffer";
			this.textBoxStreamingBuffer.Size = new System.Drawing.Size(53, 23);
			this.textBoxStreamingBuffer.TabIndex = 13;
			this.tooltip1.SetToolTip(this.textBoxStreamingBuffer, "El elemento <StreamingBuffer> del elemento <Configuration>, define el\r\nbuffer de datos (en KB) que se utilizará en caso de contenido conectado \r\na la red.");
			// 
			// textBoxtimeBase
			// 
			this.textBoxtimeBase.Location = new System.Drawing.Point(73, 25);
			// Two characters are enough for the two accepted timeBase values, 50 and 60, which
			// OK_Click checks.
			this.textBoxtimeBase.MaxLength = 2;
			this.textBoxtimeBase.Name = "textBoxtimeBase";
			this.textBoxtimeBase.Size = new System.Drawing.Size(28, 23);
			this.textBoxtimeBase.TabIndex = 10;
			this.tooltip1.SetToolTip(this.textBoxtimeBase, "El atributo timeBase del <TitleSet> define la cantidad de frames por segundo.\r\nEl valor es 50 para NTSC o 60 para PAL.");
			// 
			// labelTimeBase
			// 
			this.labelTimeBase.AutoSize = true;
			this.labelTimeBase.Location = new System.Drawing.Point(12, 28);
			this.labelTimeBase.Name = "labelTimeBase";
			this.labelTimeBase.Size = new System.Drawing.Size(56, 15);
			this.labelTimeBase.TabIndex = 11;
			this.labelTimeBase.Text = "timeBase:";
			this.tooltip1.SetToolTip(this.labelTimeBase, "El atributo timeBase del <TitleSet> define la cantidad de frames por segundo.\r\nEl valor es 50 para NTSC o 60 para PAL.");
			// 
			// labelDefaultLanguage
			// 
			this.labelDefaultLanguage.AutoSize = true;
			this.labelDefaultLanguage.Location = new System.Drawing.Point(315, 28);
			this.labelDefaultLanguage.Name = "labelDefaultLanguage";
			this.labelDefaultLanguage.Size = new System.Drawing.Size(95, 15);
			this.labelDefaultLanguage.TabIndex = 12;
			this.labelDefaultLanguage.Text = "defaultLanguage:";
			this.tooltip1.SetToolTip(this.labelDefaultLanguage, "El atributo defaultLanguage del elemento <TitleSet> es una propiedad de 2 letras \r\nque define el código de idioma de la aplicación HD DVD.");
			// 
			// textBoxdefaultLanguage
			// 
			this.textBoxdefaultLanguage.Location = new System.Drawing.Point(416, 25);
			this.textBoxdefaultLanguage.MaxLength = 2;
			this.textBoxdefaultLanguage.Name = "textBoxdefaultLanguage";
			this.textBoxdefaultLanguage.Size = new System.Drawing.Size(28, 23);
			this.textBoxdefaultLanguage.TabIndex = 12;
			this.tooltip1.SetToolTip(this.textBoxdefaultLanguage, "El atributo defaultLanguage del elemento <TitleSet> es una propiedad de 2 letras \r\nque define el código de idioma de la aplicación HD DVD.");
			// 
			// labelFps
			// 
			this.labelFps.AutoSize = true;
			this.labelFps.Location = new System.Drawing.Point(108, 28);
			this.labelFps.Name = "labelFps";
			this.labelFps.Size = new System.Drawing.Size(24, 15);
			this.labelFps.TabIndex = 14;
			this.labelFps.Text = "fps";
			this.tooltip1.SetToolTip(this.labelFps, "El atributo timeBase del <TitleSet> define la cantidad de frames por segundo.\r\nEl valor es 50 para NTSC o 60 para PAL.");
			// 
			// labelTickBase
			// 
			this.labelTickBase.AutoSize = true;
			this.labelTickBase.Location = new System.Drawing.Point(171, 28);
			this.labelTickBase.Name = "labelTickBase";
			this.labelTickBase.Size = new System.Drawing.Size(54, 15);
			this.labelTickBase.TabIndex = 16;
			this.labelTickBase.Text = "tickBase:";
			this.tooltip1.SetToolTip(this.labelTickBase, "El atributo tickBase del elemento <TitleSet> define la frecuencia con la que\r\nlos recursos son enviados al Markup. Puede tener los valores de 0, 24, 25, 30,\r\n50 o 60, siendo 30 el valor recomendado.");
			// 
			// textBoxTickBase
			// 
			this.textBoxTickBase.Location = new System.Drawing.Point(229, 25);
			// Two characters cover the accepted tickBase values 0, 24, 25, 30, 50 and 60 checked
			// in OK_Click.
			this.textBoxTickBase.MaxLength = 2;
			this.textBoxTickBase.Name = "textBoxTickBase";
			this.textBoxTickBase.Size = new System.Drawing.Size(28, 23);
			this.textBoxTickBase.TabIndex = 11;
			this.tooltip1.SetToolTip(this.textBoxTickBase, "El atributo tickBase del elemento <TitleSet> define la frecuencia con la que\r\nlos recursos son enviados al Markup. Puede tener los valores de 0, 24, 25, 30,\r\n50 o 60, siendo 30 el valor recomendado.");
			// 
			// botonChapter
			// 
			this.botonChapter.Location = new System.Drawing.Point(528, 21);
			this.botonChapter.Name = "botonChapter";
			this.botonChapter.Size = new System.Drawing.Size(75, 23);
			this.botonChapter.TabIndex = 56;
			this.botonChapter.Text = "Añadir";
			this.tooltip1.SetToolTip(this.botonChapter, "Añadir un <Chapter> a la <ChapterList>, dentro del <Title> escogido.");
			this.botonChapter.UseVisualStyleBackColor = true;
			// Adds a Chapter to the Title named in textBoxChapterTitle.
			this.botonChapter.Click += new System.EventHandler(this.Evento_Anyadir_Chapter);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(133, 25);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(10, 15);
			this.label3.TabIndex = 46;
			this.label3.Text = ":";
			this.tooltip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			// 
			// labelChapterTitleTimeBegin
			// 
			this.labelChapterTitleTimeBegin.AutoSize = true;
			this.labelChapterTitleTimeBegin.Location = new System.Drawing.Point(14, 24);
			this.labelChapterTitleTimeBegin.Name = "labelChapterTitleTimeBegin";
			this.labelChapterTitleTimeBegin.Size = new System.Drawing.Size(85, 15);
			this.labelChapterTitleTimeBegin.TabIndex = 51;
			this.labelChapterTitleTimeBegin.Text = "titleTimeBegin:";
			this.tooltip1.SetToolTip(this.labelChapterTitleTimeBegin, resources.GetString("labelChapterTitleTimeBegin.ToolTip"));
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(173, 25);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(10, 15);
			this.label9.TabIndex = 48;
			this.label9.Text = ":";
			this.tooltip1.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
			// 
			// textBoxHH4
			// 
			this.textBoxHH4.Location = new System.Drawing.Point(108, 21);
			this.textBoxHH4.MaxLength = 2;
			this.textBoxHH4.Name = "textBoxHH4";
			this.textBoxHH4.Size = new System.Drawing.Size(21, 23);
			this.textBoxHH4.TabIndex = 49;
			this.tooltip1.SetToolTip(this.textBoxHH4, resources.GetString("textBoxHH4.ToolTip"));
			// 
			// textBoxMM4
			// 
			this.textBoxMM4.Location = new System.Drawing.Point(146, 21);
			this.textBoxMM4.MaxLength = 2;
			this.textBoxMM4.Name = "textBoxMM4";
			this.textBoxMM4.Size = new System.Drawing.Size(21, 23);
			this.textBoxMM4.TabIndex = 50;
			this.tooltip1.SetToolTip(this.textBoxMM4, resources.GetString("textBoxMM4.ToolTip"));
			// 
			// textBoxSS4
			// 
			this.textBoxSS4.Location = new System.Drawing.Point(189, 21);
			this.textBoxSS4.MaxLength = 2;
			this.textBoxSS4.Name = "textBoxSS4";
			this.textBoxSS4.Size = new System.Drawing.Size(21, 23);
			this.textBoxSS4.TabIndex = 51;
			this.tooltip1.SetToolTip(this.textBoxSS4, resources.GetString("textBoxSS4.ToolTip"));
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(216, 25);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(10, 15);
			this.label10.TabIndex = 53;
			this.label10.Text = ":";
			this.tooltip1.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
			// 
			// textBoxFF4
			// 
			this.textBoxFF4.AcceptsReturn = true;
			this.textBoxFF4.Location = new System.Drawing.Point(232, 21);
			this.textBoxFF4.MaxLength = 2;
			this.textBoxFF4.Name = "textBoxFF4";
			this.textBoxFF4.Size = new System.Drawing.Size(21, 23);
			this.textBoxFF4.TabIndex = 52;
			this.tooltip1.SetToolTip(this.textBoxFF4, resources.GetString("textBoxFF4.ToolTip"));
			// 
			// botonGuardar
			// 
			this.botonGuardar.AutoSize = true;
			this.botonGuardar.Location = new System.Drawing.Point(213, 607);
			this.botonGuardar.Name = "botonGuardar";
			this.botonGuardar.Size = new System.Drawing.Size(75, 27);
			this.botonGuardar.TabIndex = 57;
			this.botonGuardar.Text = "Ok";
			this.tooltip1.SetToolTip(this.botonGuardar, "Guardar los cambios");
			this.botonGuardar.UseVisualStyleBackColor = true;
			// Validates and saves the PlayList parameters through OK_Click.
			this.botonGuardar.Click += new System.EventHandler(this.Evento_Guardar);
			// 
			// botonCancelar
			// 
			this.botonCancelar.AutoSize = true;
			this.botonCancelar.Location = new System.Drawing.Point(436, 607);
			this.botonCancelar.Name = "botonCancelar";
			this.botonCancelar.Size = new System.Drawing.Size(75, 27);
			this.botonCancelar.TabIndex = 58;
			this.botonCancelar.Text = "Cancelar";
			this.tooltip1.SetToolTip(this.botonCancelar, "Salir sin guardar los cambios hechos.");
			this.botonCancelar.UseVisualStyleBackColor = true;
			// Restores the stored parameters to their boxes and hides the form.
			this.botonCancelar.Click += new System.EventHandler(this.Evento_Cancelar);
			// 
			// textBoxSrc
			// 
			this.textBoxSrc.Location = new System.Drawing.Point(64, 241);
			this.textBoxSrc.Name = "textBoxSrc";
			// Read-only: Escoger_Video writes the disc URL of the picked video here, and
			// Anyadir_Title stores this text as the clip's src.
			this.textBoxSrc.ReadOnly = true;
			this.textBoxSrc.Size = new System.Drawing.Size(299, 23);
			this.textBoxSrc.TabIndex = 43;
			this.tooltip1.SetToolTip(this.textBoxSrc, resources.GetString("textBoxSrc.ToolTip"));
			// 
			// labelSrc
			// 
			this.labelSrc.AutoSize = true;
			this.labelSrc.Location = new System.Drawing.Point(29, 243);
			this.labelSrc.Name = "labelSrc";
			this.labelSrc.Size = new System.Drawing.Size(26, 15);
			this.labelSrc.TabIndex = 21;
			this.labelSrc.Text = "src:";
			this.tooltip1.SetToolTip(this.labelSrc, resources.GetString("labelSrc.ToolTip"));
			// 
			// botonSrc
			// 
			this.botonSrc.Location = new System.Drawing.Point(393, 241);
			this.botonSrc.Name = "botonSrc";
			this.botonSrc.Size = new System.Drawing.Size(89, 23);
			this.botonSrc.TabIndex = 44;
			this.botonSrc.Text = "Buscar video";
			this.tooltip1.SetToolTip(this.botonSrc, "Busca el archivo de video .map o .wmv. La aplicación creará una copia\r\ndel mismo dentro de la carpeta HVDVD_TS, dentro de la carpeta del proyecto,\r\ny éste será el video que se utilice.");
			this.botonSrc.UseVisualStyleBackColor = true;
			// Opens the file picker for the Title's video.
			this.botonSrc.Click += new System.EventHandler(this.Evento_Buscar_Video);
			// 
			// botonCrearTitle
			// 
			this.botonCrearTitle.Location = new System.Drawing.Point(283, 282);
			this.botonCrearTitle.Name = "botonCrearTitle";
			this.botonCrearTitle.Size = new System.Drawing.Size(79, 23);
			this.botonCrearTitle.TabIndex = 45;
			this.botonCrearTitle.Text = "Añadir Title";
			this.tooltip1.SetToolTip(this.botonCrearTitle, "Añadir este <Title> al <TitleSet> de la PlayList.");
			this.botonCrearTitle.UseVisualStyleBackColor = true;
			// Runs the whole validation and insertion of a new Title.
			this.botonCrearTitle.Click += new System.EventHandler(this.Evento_Anyadir_Title);
			// 
			// textBoxChapterTitle
			// 
			this.textBoxChapterTitle.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.textBoxChapterTitle.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.textBoxChapterTitle.Location = new System.Drawing.Point(357, 21);
			this.textBoxChapterTitle.MaxLength = 25;
			this.textBoxChapterTitle.Name = "textBoxChapterTitle";
			this.textBoxChapterTitle.Size = new System.Drawing.Size(118, 23);
			this.textBoxChapterTitle.TabIndex = 54;
			this.tooltip1.SetToolTip(this.textBoxChapterTitle, "id del <Title> en el que se añadirá el <Chapter>.");
			// This box attaches its suggestions on Click rather than on Enter like the other id
			// boxes, so reaching it with Tab goes through the form-level Enter handler instead.
			this.textBoxChapterTitle.Click += new System.EventHandler(this.Evento_Activar_Autocompletar);
			// 
			// labelTitleChapter
			// 
			this.labelTitleChapter.AutoSize = true;
			this.labelTitleChapter.Location = new System.Drawing.Point(302, 25);
			this.labelTitleChapter.Name = "labelTitleChapter";
			this.labelTitleChapter.Size = new System.Drawing.Size(47, 15);
			this.labelTitleChapter.TabIndex = 57;
			this.labelTitleChapter.Text = "id Title:";
			this.tooltip1.SetToolTip(this.labelTitleChapter, "id del <Title> en el que se añadirá el <Chapter>.");
			// 
			// checkBoxPrimaryAudioVideoClip
			// 
			this.checkBoxPrimaryAudioVideoClip.AutoSize = true;
			// Starts checked so the clip fields begin enabled, matching the toggling done in
			// Activar_PrimaryAudioVideoClip.
			this.checkBoxPrimaryAudioVideoClip.Checked = true;
			this.checkBoxPrimaryAudioVideoClip.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxPrimaryAudioVideoClip.Font = new System.Drawing.Font("Comic Sans MS", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxPrimaryAudioVideoClip.Location = new System.Drawing.Point(31, 122);
			this.checkBoxPrimaryAudioVideoClip.Name = "checkBoxPrimaryAudioVideoClip";
			this.checkBoxPrimaryAudioVideoClip.Size = new System.Drawing.Size(157, 20);
			this.checkBoxPrimaryAudioVideoClip.TabIndex = 28;
			this.checkBoxPrimaryAudioVideoClip.Text = "PrimaryAudioVideoClip:";
			this.tooltip1.SetToolTip(this.checkBoxPrimaryAudioVideoClip, "Habilita o deshabilita la posibilidad de añadir un <PrimaryAudioVideoClip>\r\nal <Title> que se va a crear.");
			this.checkBoxPrimaryAudioVideoClip.UseVisualStyleBackColor = true;
			// Each change of the check state inverts the Enabled state of the clip's time,
			// dataSource and src controls.
			this.checkBoxPrimaryAudioVideoClip.CheckedChanged += new System.EventHandler(this.Activar_PrimaryAudioVideoClip);
			// 
			// pictureBoxVerTitles3
			// 
			this.pictureBoxVerTitles3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxVerTitles3.Image")));
			this.pictureBoxVerTitles3.Location = new System.Drawing.Point(595, 69);
			this.pictureBoxVerTitles3.Name = "pictureBoxVerTitles3";
			this.pictureBoxVerTitles3.Size = new System.Drawing.Size(22, 22);
			this.pictureBoxVerTitles3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxVerTitles3.TabIndex = 57;
			this.pictureBoxVerTitles3.TabStop = false;
			this.tooltip1.SetToolTip(this.pictureBoxVerTitles3, "VER TITLES--->Click para ver Titles creados actualmente.");
			// All three picture boxes share Evento_Mostrar_Titles, which lists the ids in
			// coleccionTitlesAnyadidos.
			this.pictureBoxVerTitles3.Click += new System.EventHandler(this.Evento_Mostrar_Titles);
			// 
			// pictureBoxVerTitles2
			// 
			this.pictureBoxVerTitles2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxVerTitles2.Image")));
			this.pictureBoxVerTitles2.Location = new System.Drawing.Point(488, 21);
			this.pictureBoxVerTitles2.Name = "pictureBoxVerTitles2";
			this.pictureBoxVerTitles2.Size = new System.Drawing.Size(22, 22);
			this.pictureBoxVerTitles2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxVerTitles2.TabIndex = 57;
			this.pictureBoxVerTitles2.TabStop = false;
			this.tooltip1.SetToolTip(this.pictureBoxVerTitles2, "VER TITLES--->Click para ver Titles creados actualmente.");
			this.pictureBoxVerTitles2.Click += new System.EventHandler(this.Evento_Mostrar_Titles);
			// 
			// groupQuitarTitle
			// 
			this.groupQuitarTitle.BackColor = System.Drawing.Color.Khaki;
			this.groupQuitarTitle.Controls.Add(this.pictureBoxVerTitles1);
			this.groupQuitarTitle.Controls.Add(this.botonBorrarTitle);
			this.groupQuitarTitle.Controls.Add(this.textBoxTitleQuitar);
			this.groupQuitarTitle.Controls.Add(this.labelTitleQuitar);
			this.groupQuitarTitle.Location = new System.Drawing.Point(24, 417);
			this.groupQuitarTitle.Name = "groupQuitarTitle";
			this.groupQuitarTitle.Size = new System.Drawing.Size(621, 62);
			this.groupQuitarTitle.TabIndex = 39;
			this.groupQuitarTitle.TabStop = false;
			this.groupQuitarTitle.Text = "Quitar Title";
			// 
			// pictureBoxVerTitles1
			// 
			this.pictureBoxVerTitles1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxVerTitles1.Image")));
			this.pictureBoxVerTitles1.Location = new System.Drawing.Point(373, 23);
			this.pictureBoxVerTitles1.Name = "pictureBoxVerTitles1";
			this.pictureBoxVerTitles1.Size = new System.Drawing.Size(22, 22);
			this.pictureBoxVerTitles1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxVerTitles1.TabIndex = 56;
			this.pictureBoxVerTitles1.TabStop = false;
			this.tooltip1.SetToolTip(this.pictureBoxVerTitles1, "VER TITLES--->Click para ver Titles creados actualmente.");
			this.pictureBoxVerTitles1.Click += new System.EventHandler(this.Evento_Mostrar_Titles);
			// 
			// botonBorrarTitle
			// 
			this.botonBorrarTitle.Location = new System.Drawing.Point(456, 23);
			this.botonBorrarTitle.Name = "botonBorrarTitle";
			this.botonBorrarTitle.Size = new System.Drawing.Size(75, 23);
			this.botonBorrarTitle.TabIndex = 47;
			this.botonBorrarTitle.Text = "Quitar";
			this.tooltip1.SetToolTip(this.botonBorrarTitle, "Quitar el <Title> cuyo id sea igual al especificado. Si el <Title> tenía un <PrimaryAudioVideoClip>\r\nasociado, éste también se borra, junto con el video que contenía.");
			this.botonBorrarTitle.UseVisualStyleBackColor = true;
			// Starts Quitar_Title with the id typed in textBoxTitleQuitar.
			this.botonBorrarTitle.Click += new System.EventHandler(this.Evento_Quitar_Title);
			// 
			// textBoxTitleQuitar
			// 
			this.textBoxTitleQuitar.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.textBoxTitleQuitar.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.textBoxTitleQuitar.Location = new System.Drawing.Point(234, 23);
			this.textBoxTitleQuitar.MaxLength = 25;
			this.textBoxTitleQuitar.Name = "textBoxTitleQuitar";
			this.textBoxTitleQuitar.Size = new System.Drawing.Size(121, 23);
			this.textBoxTitleQuitar.TabIndex = 46;
			this.tooltip1.SetToolTip(this.textBoxTitleQuitar, resources.GetString("textBoxTitleQuitar.ToolTip"));
			// Entering the box attaches the Title id collection for autocompletion of existing
			// ids.
			this.textBoxTitleQuitar.Enter += new System.EventHandler(this.Evento_Activar_Autocompletar);
			// 
			// labelTitleQuitar
			// 
			this.labelTitleQuitar.AutoSize = true;
			this.labelTitleQuitar.Location = new System.Drawing.Point(108, 27);
			this.labelTitleQuitar.Name = "labelTitleQuitar";
			this.labelTitleQuitar.Size = new System.Drawing.Size(108, 15);
			this.labelTitleQuitar.TabIndex = 55;
			this.labelTitleQuitar.Text = "id del Title a quitar:";
			this.tooltip1.SetToolTip(this.labelTitleQuitar, resources.GetString("labelTitleQuitar.ToolTip"));
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(262, 28);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(24, 15);
			this.label7.TabIndex = 51;
			this.label7.Text = "fps";
			this.tooltip1.SetToolTip(this.label7, "El atributo tickBase del elemento <TitleSet> define la frecuencia con la que\r\nlos recursos son enviados al Markup. Puede tener los valores de 0, 24, 25, 30,\r\n50 o 60, siendo 30 el valor recomendado.");
			// 
			// pictureBoxCopiar
			// 
			this.pictureBoxCopiar.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCopiar.Image")));
			this.pictureBoxCopiar.Location = new System.Drawing.Point(177, 27);
			this.pictureBoxCopiar.Name = "pictureBoxCopiar";
			this.pictureBoxCopiar.Size = new System.Drawing.Size(72, 22);
			this.pictureBoxCopiar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxCopiar.TabIndex = 58;
			this.pictureBoxCopiar.TabStop = false;
			this.tooltip1.SetToolTip(this.pictureBoxCopiar, "Click para copiar el id de este Title al portapapeles, en caso de que\r\nse desee usarlo en el campo \'onEnd\'.");
			// Copies the id in textBoxID to the clipboard.
			this.pictureBoxCopiar.Click += new System.EventHandler(this.Copiar_Id_Portapapeles);
			// 
			// groupBoxTitle
			// 
			this.groupBoxTitle.BackColor = System.Drawing.Color.Wheat;
			this.groupBoxTitle.Controls.Add(this.pictureBoxCopiar);
			this.groupBoxTitle.Controls.Add(this.pictureBoxVerTitles3);
			this.groupBoxTitle.Controls.Add(this.checkBoxPrimaryAudioVideoClip);
			this.groupBoxTitle.Controls.Add(this.labelPunto3);
			this.groupBoxTitle.Controls.Add(this.textBoxDataSource);
			this.groupBoxTitle.Controls.Add(this.textBoxDisplayName);
			this.groupBoxTitle.Controls.Add(this.textBoxFF);
			this.groupBoxTitle.Controls.Add(this.textBoxOnEnd);
			this.groupBoxTitle.Controls.Add(this.textBoxSS);
			this.groupBoxTitle.Controls.Add(this.textBoxMM);
			this.groupBoxTitle.Controls.Add(this.label5);
			this.groupBoxTitle.Controls.Add(this.textBoxHH);
			this.groupBoxTitle.Controls.Add(this.textBoxTitleNumber);
			this.groupBoxTitle.Controls.Add(this.textBoxID);
			this.groupBoxTitle.Controls.Add(this.textBoxSrc);
			this.groupBoxTitle.Controls.Add(this.labelId);
			this.groupBoxTitle.Controls.Add(this.labelDataSource);
			this.groupBoxTitle.Controls.Add(this.labelPunto2);
			this.groupBoxTitle.Controls.Add(this.labelSrc);
			this.groupBoxTitle.Controls.Add(this.labelTitleDuration);
			this.groupBoxTitle.Controls.Add(this.textBoxFF3);
			this.groupBoxTitle.Controls.Add(this.labePunto1);
			this.groupBoxTitle.Controls.Add(this.botonSrc);
			this.groupBoxTitle.Controls.Add(this.textBoxSS3);
			this.groupBoxTitle.Controls.Add(this.labelOnEnd);
			this.groupBoxTitle.Controls.Add(this.label4);
			this.groupBoxTitle.Controls.Add(this.textBoxMM3);
			this.groupBoxTitle.Controls.Add(this.labelTitleTimeBegin);
			this.groupBoxTitle.Controls.Add(this.textBoxHH3);
			this.groupBoxTitle.Controls.Add(this.label2);
			this.groupBoxTitle.Controls.Add(this.labelDisplayName);
			this.groupBoxTitle.Controls.Add(this.labelTitleNumber);
			this.groupBoxTitle.Controls.Add(this.label6);
			this.groupBoxTitle.Controls.Add(this.textBoxHH2);
			this.groupBoxTitle.Controls.Add(this.labelTitleTimeEnd);
			this.groupBoxTitle.Controls.Add(this.textBoxMM2);
			this.groupBoxTitle.Controls.Add(this.botonCrearTitle);
			this.groupBoxTitle.Controls.Add(this.label8);
			this.groupBoxTitle.Controls.Add(this.textBoxSS2);
			this.groupBoxTitle.Controls.Add(this.label1);
			this.groupBoxTitle.Controls.Add(this.textBoxFF2);
			this.groupBoxTitle.Location = new System.Drawing.Point(24, 73);
			this.groupBoxTitle.Name = "groupBoxTitle";
			this.groupBoxTitle.Size = new System.Drawing.Size(637, 318);
			this.groupBoxTitle.TabIndex = 37;
			this.groupBoxTitle.TabStop = false;
			this.groupBoxTitle.Text = "Añadir Title";
			// 
			// groupBoxPlayList
			// 
			this.groupBoxPlayList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this.groupBoxPlayList.Controls.Add(this.label7);
			this.groupBoxPlayList.Controls.Add(this.groupQuitarTitle);
			this.groupBoxPlayList.Controls.Add(this.groupBoxChapter);
			this.groupBoxPlayList.Controls.Add(this.textBoxTickBase);
			this.groupBoxPlayList.Controls.Add(this.labelTickBase);
			this.groupBoxPlayList.Controls.Add(this.labelFps);
			this.groupBoxPlayList.Controls.Add(this.textBoxdefaultLanguage);
			this.groupBoxPlayList.Controls.Add(this.labelDefaultLanguage);
			this.groupBoxPlayList.Controls.Add(this.labelTimeBase);
			this.groupBoxPlayList.Controls.Add(this.textBoxtimeBase);
			this.groupBoxPlayList.Controls.Add(this.textBoxStreamingBuffer);
			this.groupBoxPlayList.Controls.Add(this.labelStreamingBuffer);
			this.groupBoxPlayList.Controls.Add(this.labelKB);
			this.groupBoxPlayList.Controls.Add(this.groupBoxTitle);
			this.groupBoxPlayList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBoxPlayList.Location = new System.Drawing.Point(12, 12);
			this.groupBoxPlayList.Name = "groupBoxPlayList";
			this.groupBoxPlayList.Size = new System.Drawing.Size(686, 584);
			this.groupBoxPlayList.TabIndex = 7;
			this.groupBoxPlayList.TabStop = false;
			this.groupBoxPlayList.Text = "PlayList";
			// 
			// groupBoxChapter
			// 
			this.groupBoxChapter.BackColor = System.Drawing.Color.PaleGreen;
			this.groupBoxChapter.Controls.Add(this.pictureBoxVerTitles2);
			this.groupBoxChapter.Controls.Add(this.labelTitleChapter);
			this.groupBoxChapter.Controls.Add(this.textBoxChapterTitle);
			this.groupBoxChapter.Controls.Add(this.botonChapter);
			this.groupBoxChapter.Controls.Add(this.label3);
			this.groupBoxChapter.Controls.Add(this.labelChapterTitleTimeBegin);
			this.groupBoxChapter.Controls.Add(this.label9);
			this.groupBoxChapter.Controls.Add(this.textBoxHH4);
			this.groupBoxChapter.Controls.Add(this.textBoxMM4);
			this.groupBoxChapter.Controls.Add(this.textBoxSS4);
			this.groupBoxChapter.Controls.Add(this.label10);
			this.groupBoxChapter.Controls.Add(this.textBoxFF4);
			this.groupBoxChapter.Location = new System.Drawing.Point(24, 503);
			this.groupBoxChapter.Name = "groupBoxChapter";
			this.groupBoxChapter.Size = new System.Drawing.Size(621, 59);
			this.groupBoxChapter.TabIndex = 50;
			this.groupBoxChapter.TabStop = false;
			this.groupBoxChapter.Text = "Añadir Chapter en Title";
			// 
			// GeneradorCodigo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			// No automatic scaling, so the fixed pixel positions above are used as they are at any
			// screen DPI.
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.LemonChiffon;
			this.ClientSize = new System.Drawing.Size(710, 655);
			// Without a control box the title bar has no close button, so the dialog is left
			// through Ok or Cancel, which hide it rather than dispose it.
			this.ControlBox = false;
			this.Controls.Add(this.botonCancelar);
			this.Controls.Add(this.botonGuardar);
			this.Controls.Add(this.groupBoxPlayList);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GeneradorCodigo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Opciones de generación de código";
			// Entering the form also attaches the autocomplete sources, so they are set even
			// before any id box gains focus.
			this.Enter += new System.EventHandler(this.Evento_Activar_Autocompletar);
			// Load reads the files; the constructor does not.
			this.Load += new System.EventHandler(this.GeneradorCodigo_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerTitles3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerTitles2)).EndInit();
			// Layout resumes on the inner groups first and on the form last, then PerformLayout
			// applies the pending positions.
			this.groupQuitarTitle.ResumeLayout(false);
			this.groupQuitarTitle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerTitles1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCopiar)).EndInit();
			this.groupBoxTitle.ResumeLayout(false);
			this.groupBoxTitle.PerformLayout();
			this.groupBoxPlayList.ResumeLayout(false);
			this.groupBoxPlayList.PerformLayout();
			this.groupBoxChapter.ResumeLayout(false);
			this.groupBoxChapter.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// The order matters: the PlayList defaults are read first into the fields that the boxes
		/// display, then the Title dictionary is restored, then the file paths are set, and only
		/// after that are the XmlDocuments opened, because Cargar_XMLDocuments needs those paths.
		/// </summary>
		private void GeneradorCodigo_Load(object sender, System.EventArgs e) {
			// Leer los valores predeterminados de la PlayList y mostrarlos en el formulario.
			this.Leer_Valores_Defecto_PlayList(RutaDirectorio + "\\_$Temp\\ADV_OBJ\\VPLST000.xpl");

			// The stored value carries an "fps" suffix, which is cut off: "60fps" has length 5, so
			// Substring(0, 2) gives "60". A fallback value of "60" has length 2, Substring(0, -1)
			// throws, and the catch puts "60" in the box; a null value ends in the same catch.
			try {
				this.textBoxtimeBase.Text = _TimeBase.Substring(0, _TimeBase.Length - 3);
			} catch (Exception ex) {
				this.textBoxtimeBase.Text = "60";
				// The exception text is built and discarded; the fallback value is the only
				// reaction.
				ex.ToString();
			}

			try {
				// Same suffix removal for tickBase: "30fps" becomes "30", and a value shorter than
				// three characters or null falls back to "30".
				this.textBoxTickBase.Text = _TickBase.Substring(0, _TickBase.Length - 3);
			} catch (Exception ex) {
				this.textBoxTickBase.Text = "30";
				ex.ToString();
			}

			// defaultLanguage and StreamingBuffer have no suffix, so they are shown as read.
			this.textBoxdefaultLanguage.Text = _DefaultLanguage;
			this.textBoxStreamingBuffer.Text = _StreamingBuffer;
			// New Titles default to the "Disc" data source, one of the four values listed in
			// coleccionDataSource.
			this.textBoxDataSource.Text = "Disc";
			this.textBoxSrc.Text = "Ruta del video .map o .wmv de este <Title>...";
			// The four values accepted for the PrimaryAudioVideoClip dataSource; Anyadir_Title
			// rejects any dataSource text not found here by exact string match.
			this.coleccionDataSource.AddRange(new string[4] { "P-storage", "Disc", "Network", "FileCache" });
			
			// Recuperar los Titles añadidos anteriormente al proyecto.
			this.Deserializar_Titles(esNuevoProyecto);
			// numTitles is read only after deserialization, so it counts the Titles restored from
			// Titles.bin, or zero for a new project.
			this.numTitles = this.diccionarioTitlesAnyadidos.Count;
			// Indico la rutas de los archivos de los cuales voy a extraer datos.
			this.rutaManifest = this.RutaDirectorio + "\\_$Temp\\ADV_OBJ\\manifest.xmf";
			// The four paths point into the project's _$Temp\ADV_OBJ folder and must exist before
			// Cargar_XMLDocuments opens them.
			this.rutaMarkup = this.RutaDirectorio + "\\_$Temp\\ADV_OBJ\\markup.xmu";
			this.rutaPlayList = this.RutaDirectorio + "\\_$Temp\\ADV_OBJ\\VPLST000.xpl";
			this.rutaScript = this.RutaDirectorio + "\\_$Temp\\ADV_OBJ\\script.js";
			// Una vez tengo la ruta de los archivos, creo los documentos y obtengo el Namespace Manager correspondiente.
			this.Cargar_XMLDocuments();
			// Mostrar el titleNumber del siguiente Title.
			this.textBoxTitleNumber.Text = (this.numTitles + 1).ToString();
		}

		// Evento del botón 'Cancelar'.
		private void Evento_Cancelar(object sender, System.EventArgs e) {
			// Discards the user's edits by writing the last stored values back into the boxes, so
			// the next showing of the form displays them again.
			this.textBoxdefaultLanguage.Text = this._DefaultLanguage;
			try {
				// The first two characters are kept: "50fps" gives "50". A null value throws and
				// the box falls back to "60".
				this.textBoxtimeBase.Text = this._TimeBase.Substring(0, 2);
			} catch (Exception ex) {
				this.textBoxtimeBase.Text = "60";
				ex.ToString();
			}
			try {
				// Drops the three-character suffix: "24fps" gives "24"; a value shorter than three
				// characters or null makes Substring throw and the box falls back to "30".
				this.textBoxTickBase.Text = this._TickBase.Substring(0, this._TickBase.Length - 3);
			} catch (Exception ex) {
				this.textBoxTickBase.Text = "30";
				ex.ToString();
			}
			this.textBoxStreamingBuffer.Text = this._StreamingBuffer;
			// The form is only hidden, so its documents, dictionary and fields are still there
			// when it is shown again.
			this.Visible = false;
		}

		// Evento del botón 'Ok' de la pestaña de generación de código en C#.
		private void Evento_Guardar(object sender, System.EventArgs e) {
			// Kept apart from the click handler so the save logic does not depend on event
			// arguments.
			this.OK_Click();
		}

		// Método que al perder el foco un campo de titleDuration, pone a 0 los campos de titleTimeBegin
		// y copia la duración en los campos de titleTimeEnd.
		private void Autocompletar_TextBoxes_Time(object sender, System.EventArgs e)
		{
			// Runs on Leave of any duration box and overwrites both clip ranges: with a duration
			// of 01:30:00:00 the clip begins at 00:00:00:00 and ends at 01:30:00:00. The copy is
			// taken as typed, before Anyadir_Title validates it.
			this.textBoxHH2.Text = "00";
			this.textBoxMM2.Text = "00";
			this.textBoxSS2.Text = "00";
			this.textBoxFF2.Text = "00";
			this.textBoxHH3.Text = this.textBoxHH.Text;
			this.textBoxMM3.Text = this.textBoxMM.Text;
			this.textBoxSS3.Text = this.textBoxSS.Text;
			this.textBoxFF3.Text = this.textBoxFF.Text;
		}

		// Evento de la opción del menú 'Mostrar Titles'
		private void Evento_Mostrar_Titles(object sender, System.EventArgs e) {
			this.Mostrar_Titles();
		}

		// Click en el CheckBox de PrimaryAudioVideoClip
		private void Activar_PrimaryAudioVideoClip(object sender, System.EventArgs e) {
			// Each control's Enabled is inverted rather than set from Checked, so the controls
			// follow the box as long as they start in the same state; unchecking disables the clip
			// fields and checking enables them again.
			this.textBoxHH2.Enabled = !this.textBoxHH2.Enabled;
            this.textBoxMM2.Enabled = !this.textBoxMM2.Enabled;
            this.textBoxSS2.Enabled = !this.textBoxSS2.Enabled;
            this.textBoxFF2.Enabled = !this.textBoxFF2.Enabled;
			this.textBoxDataSource.Enabled = !this.textBoxDataSource.Enabled;
            this.textBoxHH3.Enabled = !this.textBoxHH3.Enabled;
            this.textBoxMM3.Enabled = !this.textBoxMM3.Enabled;
            this.textBoxSS3.Enabled = !this.textBoxSS3.Enabled;
            this.textBoxFF3.Enabled = !this.textBoxFF3.Enabled;
			this.textBoxSrc.Enabled = !this.textBoxSrc.Enabled;
			this.botonSrc.Enabled = !this.botonSrc.Enabled;
		}

		// Evento para buscar el video .map dentro del ordenador.
		private void Evento_Buscar_Video(object sender, System.EventArgs e) {
			// Opens the file picker and stores the source and destination paths of the video.
			this.Escoger_Video();
		}

		// Evento del botón 'Añadir Title'
		private void Evento_Anyadir_Title(object sender, System.EventArgs e) {
			// Runs the whole validation and insertion of a new Title.
			this.Anyadir_Title();
		}

		// Evento que activa el autocompletado al escoger los TextBoxes.
		private void Evento_Activar_Autocompletar(object sender, System.EventArgs e) {
			// Three id boxes share the same collection instance, so ids added or removed later
			// show up in their suggestions without reassigning.
			this.textBoxOnEnd.AutoCompleteCustomSource = this.coleccionTitlesAnyadidos;
			this.textBoxTitleQuitar.AutoCompleteCustomSource = this.coleccionTitlesAnyadidos;
			this.textBoxChapterTitle.AutoCompleteCustomSource = this.coleccionTitlesAnyadidos;
			this.textBoxDataSource.AutoCompleteCustomSource = this.coleccionDataSource;
		}

		// Evento del botón 'Borrar Title'.
		private void Evento_Quitar_Title(object sender, System.EventArgs e) {
			// Passes the typed id as it is; Quitar_Title handles empty text and unknown ids.
			this.Quitar_Title(this.textBoxTitleQuitar.Text);
		}

		// Evento del botón 'Añadir' de la pestaña de generación de código en C#.
		private void Evento_Anyadir_Chapter(object sender, System.EventArgs e) {
			// Passes the typed id as it is; Anyadir_Chapter handles empty text and unknown ids.
			this.Anyadir_Chapter(this.textBoxChapterTitle.Text);
		}

		/// <summary>
		/// Loads the Manifest, Markup and PlayList into the form's XmlDocuments and binds a
		/// namespace prefix to the URI read from each root element. Files are opened read-only but
		/// with FileShare.ReadWrite, so the later FileMode.Truncate rewrites of the same files can
		/// still open them. On any failure the opened streams are closed, the error is shown and
		/// the main form's Salir is called.
		/// </summary>
		private void Cargar_XMLDocuments() {
			FileStream streamManifest = null, streamMarkup = null, streamPlayList = null;
			try {
            // Primero cargamos los XMLDocuments que vamos a modificar posteriormente.
            streamManifest = new FileStream(this.rutaManifest, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			// Streams are opened one after another; if the Markup stream fails, the Manifest
			// stream is already open and is closed in the catch below.
			streamMarkup = new FileStream(this.rutaMarkup, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			streamPlayList = new FileStream(this.rutaPlayList, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

			// The documents are loaded from streams that are closed only at the end of the try
			// block.
			this.documentoManifest.Load(streamManifest);
			this.documentoMarkup.Load(streamMarkup);
			this.documentoPlayList.Load(streamPlayList);

			// Una vez cargados, cargamos los namespaces manager.
			// Cargamos los nameSpacingManager de cada XmlDocument
			this.nameSpaceManifest = new XmlNamespaceManager(this.documentoManifest.NameTable);
			// Each manager shares its document's NameTable, as XmlNamespaceManager requires for
			// the queries on that document.
			this.nameSpaceMarkup = new XmlNamespaceManager(documentoMarkup.NameTable);
			this.nameSpacePlayList = new XmlNamespaceManager(this.documentoPlayList.NameTable);

			// Primero obtengo las URI para cada nameSpace
			string uriManifest = this.Obtener_URI_NameSpace(documentoManifest.DocumentElement, 0);
			// The URI is taken by attribute position: attribute 0 of the root element for the
			// PlayList and the Manifest.
			string uriPlayList = this.Obtener_URI_NameSpace(documentoPlayList.DocumentElement, 0);
			// The Markup root supplies three URIs from attributes 1, 2 and 3; if the attributes in
			// the file are reordered, the prefixes are bound to the wrong URIs.
			string uriMarkup = this.Obtener_URI_NameSpace(documentoMarkup.DocumentElement, 1);
			string uriMarkupStyle = this.Obtener_URI_NameSpace(documentoMarkup.DocumentElement, 2);
			string uriMarkupState = this.Obtener_URI_NameSpace(documentoMarkup.DocumentElement, 3);

			// Con las URI de cada NS ya puedo añadir cada NS
			this.nameSpaceManifest.AddNamespace(this.prefijoManifest, uriManifest);
			// Registers _markup, style and state on the Markup manager so XPath can use those
			// prefixes.
			this.nameSpaceMarkup.AddNamespace(this.prefijoMarkup, uriMarkup);
			this.nameSpaceMarkup.AddNamespace(prefijoMarkupStyle, uriMarkupStyle);
			this.nameSpaceMarkup.AddNamespace(this.prefijoMarkupState, uriMarkupState);
			this.nameSpacePlayList.AddNamespace(this.prefijoPlayList, uriPlayList);

			// Cierro stream y libero memoria del sistema.
				streamManifest.Close(); streamManifest.Dispose();
				// The streams are released after the managers are built; the documents keep their
				// own in-memory copy.
				streamMarkup.Close(); streamMarkup.Dispose();
				streamPlayList.Close(); streamPlayList.Dispose();
			} catch (Exception excepcion) {
				// Cierro los streams que se llegaron a abrir antes del error.
				if (streamManifest != null) streamManifest.Close();
				// Null checks skip the streams that were never opened before the failure.
				if (streamMarkup != null) streamMarkup.Close();
				if (streamPlayList != null) streamPlayList.Close();
				// The full exception text is shown in the message box.
				MessageBox.Show("No se pudieron cargar todos los XmlDocuments ni los NameSpaces.\nInténtalo de nuevo.\n\n '" + excepcion.ToString(),
				                "Error al cargar los XMLs", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Without the documents and namespaces the form cannot work, so the main form's
				// Salir is called.
				this.FormPrincipal.Salir();
			}
		}
		
		// Método que escribe un valor como literal de XPath. Si contiene apóstrofos, se une con concat(),
		// poniendo cada apóstrofo entre comillas dobles.
		public static string Literal_XPath(string valor) {
			// Builds an XPath string literal for a Title id. Without apostrophes the value is
			// wrapped in single quotes: "menu" becomes 'menu'. With them the text is split at each
			// apostrophe and joined with concat(): "it's" becomes concat('it', "'", 's'), because
			// an XPath 1.0 literal has no escape for its own quote character.
			if (valor.Contains("'")) {
				return "concat('" + valor.Replace("'", "', \"'\", '") + "')";
			}
			// Double quotes are allowed here, because the literal is delimited by single quotes.
			return "'" + valor + "'";
		}

		// Método que obtiene la URI de un NameSpace
		private string Obtener_URI_NameSpace(XmlElement elemento, int parametro) {
			// Returns the value of the attribute at that index, so it depends on attribute order
			// in the file; an index past the last attribute makes the indexer return null and the
			// .Value access throw.
			return elemento.Attributes[parametro].Value;
		}

		// Botón Guardar.
		private void OK_Click() {
			// The form is hidden first and shown again by each failing check, so it stays visible
			// only when a value is rejected.
			this.Visible = false;
			// Accepted values: timeBase 50 or 60; tickBase 0, 24, 25, 30, 50 or 60. The checks
			// compare the box text with these numbers as strings, so "060" or " 60" fail even
			// though they parse as 60.
			int checkTimeBase = 50;
			int checkTimeBase2 = 60;
			int checkTickBase = 0;
			int checkTickBase2 = 24;
			int checkTickBase3 = 25;
			int checkTickBase4 = 30;
			string nota1;
			// Cleared by any rejected field; the PlayList is saved only while it is still true.
			bool check = true;
			
			// The single & evaluates all four checks, and == binds tighter than &, so the test
			// reads: timeBase, tickBase and StreamingBuffer parse as integers and defaultLanguage
			// does not. Example: "60", "30", "512", "en" pass; an empty buffer or "12" as a
			// language fails.
			if (Comprobar_TextBox_Numerico(this.textBoxtimeBase.Text) &
			    Comprobar_TextBox_Numerico(this.textBoxTickBase.Text) &
			    Comprobar_TextBox_Numerico(this.textBoxStreamingBuffer.Text) == true &
			    Comprobar_TextBox_Numerico(this.textBoxdefaultLanguage.Text) == false) {
				// Must be exactly "50" or "60".
				if (this.textBoxtimeBase.Text == checkTimeBase.ToString() || this.textBoxtimeBase.Text == checkTimeBase2.ToString()) {
					// The suffix is stored with the value: "60" becomes "60fps", the form later
					// written to the TitleSet.
					this._TimeBase = this.textBoxtimeBase.Text + "fps";
				} else {
					check = false;
					this.Visible = true;
					MessageBox.Show("El valor de TimeBase debe ser 50 (para NTSC) o 60 (para PAL). Por defecto es 60.\nPor favor especifica un valor de 50 o 60.", "Error en el TimeBase", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.textBoxtimeBase.Text = "";
					this.textBoxtimeBase.Focus();
				}
				
				// Also accepts 50 and 60 by reusing the timeBase constants.
				if (this.textBoxTickBase.Text == checkTickBase.ToString() || this.textBoxTickBase.Text == checkTickBase2.ToString() ||
				    this.textBoxTickBase.Text == checkTickBase3.ToString() || this.textBoxTickBase.Text == checkTickBase4.ToString() ||
				    this.textBoxTickBase.Text == checkTimeBase.ToString() || this.textBoxTickBase.Text == checkTimeBase2.ToString()) {
					// "30" becomes "30fps".
					this._TickBase = this.textBoxTickBase.Text + "fps";
				} else {
					check = false;
					this.Visible = true;
					nota1 = "El valor de TickBase debe ser 0, 24, 25, 30, 50 o 60. El valor por defecto es 30.";
					MessageBox.Show(nota1 + "\nPor favor especifica un valor de  0, 24, 25, 30, 50 o 60.",
					                "Error en el TickBase", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.textBoxTickBase.Text = "";
					this.textBoxTickBase.Focus();
				}
				
				// Length exactly two; since the outer test already rejects integers, "es" passes
				// while "e" or "esp" fail.
				if (this.textBoxdefaultLanguage.TextLength == 2) {
					this._DefaultLanguage = this.textBoxdefaultLanguage.Text;
				} else {
					check = false;
					this.Visible = true;
					MessageBox.Show("El valor de DefaultLanguage debe tener 2 cifras no numéricas. El valor por defecto es 'en'.\nPor favor especifica un valor correcto.",
					                "Error en el DefaultLanguage", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.textBoxdefaultLanguage.Text = "";
					this.textBoxdefaultLanguage.Focus();
				}

				// The buffer is stored without a range check; any integer text, for example "0" or
				// "-1", reaches the PlayList if the other checks pass.
				this._StreamingBuffer = this.textBoxStreamingBuffer.Text;

				// Guardar parámetros, sólo si todos los campos son válidos.
				if (check == true &&
				    this.Guardar_Parametros_PlayList(this.documentoPlayList, this.documentoMarkup, this.nameSpacePlayList, this.rutaPlayList, this.rutaMarkup,
				                                     this._StreamingBuffer, this._TimeBase, this._DefaultLanguage, this._TickBase)) {
					// Activo el guardado de la PlayList, ya que tengo cambios pendientes de guardar.
					this.FormPrincipal.Activar_Guardar(true);
				}
				} else {
					// Pairs with the first if; shown when any of the four type checks fails, and
					// nothing is saved.
					this.Visible = true;
					MessageBox.Show("Los valores de TimeBase, TickBase y StreamingBuffer deben ser numéricos, y el de " +
					                "DefaultLanguage debe ser texto no numérico.\nAsegúrate de que están escritos correctamente " +
					                "y que no están vacíos.", "Error en un campo",
					                MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}			
		}

		// Comprobar que un TextBox es numérico.
		private bool Comprobar_TextBox_Numerico(string s) {
			// Counts as numeric only what Int32.TryParse accepts: "" and "3.5" give false, "-5"
			// and " 42 " give true, and "99999999999" gives false because it overflows Int32.
			int checkNumero;
			return Int32.TryParse(s, out checkNumero);
		}

		// Añadir Title
		private void Anyadir_Title() {

			// ANTES DE NADA, CREO LOS STRINGS QUE CONTENDRÁN LOS DATOS A AÑADIR SEGÚN LO ESPECIFICADO
			string id, titleDuration, titleNumber, displayName, onEnd, titletimebegin, titletimeend, src;
			// Valor del dataSource del PrimaryAudioVideoClip.
			string dataSource = this.textBoxDataSource.Text;

			// COMPROBAR QUE LOS TEXTBOXES ID Y DISPLAYNAME ESTÉN RELLENOS... CAMPOS OBLIGATORIOS.
			if (this.textBoxID.TextLength > 0 && this.textBoxDisplayName.TextLength > 0) {
				// Every validation below runs even after an earlier one fails, so several warnings
				// can appear in a row, each clearing its own box; the Title is added only if check
				// is still true at the end.
				bool check = true;
				
				// COMPROBAR QUE ID SEA TEXTO NO NUMÉRICO.
				if (Comprobar_TextBox_Numerico(this.textBoxID.Text) == false) {
					// The id must not parse as an integer: "menu" is accepted, "12" is not.
					id = this.textBoxID.Text;
				} else {
					check = false;
					MessageBox.Show("El campo Id no puede ser un número.", "Error en el Id", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// The chained assignment clears the box and the local id at once.
					id = this.textBoxID.Text = "";
					this.textBoxID.Focus();
				}
				// COMPROBAR QUE LOS VALORES NUMÉRICOS (MENOS EL NOMBRE) SEAN NÚMEROS.
				// COMPROBAR EL TITLE DURATION.
				if (Comprobar_TextBox_Numerico(this.textBoxHH.Text) == false || this.textBoxHH.TextLength < 2) {
					check = false;
					MessageBox.Show("El campo HH de TitleDuration no es un número o tiene menos de 2 cifras. Especifica un número correcto",
					                "Error en el campo HH de TitleDuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.textBoxHH.Text = "";
					this.textBoxHH.Focus();
				}
				
				// Minutes must have two digits and be below 60 by Comprobar_Numero: "59" passes,
				// "60" fails.
				if (Comprobar_TextBox_Numerico(this.textBoxMM.Text) == false ||
				    this.textBoxMM.TextLength < 2 || this.Comprobar_Numero(this.textBoxMM.Text) == false) {
					check = false;
					MessageBox.Show("El campo MM de TitleDuration no es un número, tiene menos de 2 cifras o no es menor a 60. Especifica un número correcto",
					                "Error en el campo MM de TitleDuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.textBoxMM.Text = "";
					this.textBoxMM.Focus();
				}
				
				// Seconds follow the same rule as minutes: two digits and below 60.
				if (Comprobar_TextBox_Numerico(this.textBoxSS.Text) == false ||
				    this.textBoxSS.TextLength < 2 || this.Comprobar_Numero(this.textBoxSS.Text) == false) {
					check = false;
					MessageBox.Show("El campo SS de TitleDuration no es un número, tiene menos de 2 cifras o no es menor a 60. Especifica un número correcto",
					                "Error en el campo SS de TitleDuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.textBoxSS.Text = "";
					this.textBoxSS.Focus();
				}
				
				// Frames are checked the same way, so "60" frames is rejected just like 60
				// seconds.
				if (Comprobar_TextBox_Numerico(this.textBoxFF.Text) == false ||
				    this.textBoxFF.TextLength < 2 || this.Comprobar_Numero(this.textBoxFF.Text) == false) {
					check = false;
					MessageBox.Show("El campo FF de TitleDuration no es un número, tiene menos de 2 cifras o no es menor a 60. Especifica un número correcto",
					                "Error en el campo FF de TitleDuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.textBoxFF.Text = "";
					this.textBoxFF.Focus();
				}
				
				// titleNumber only has to parse as an integer; its value is not compared with the
				// existing Titles.
				if (Comprobar_TextBox_Numerico(this.textBoxTitleNumber.Text) == false) {
					check = false;
					MessageBox.Show("El campo TitleNumber no es un número. Especifica un número correcto",
					                "Error en el campo TitleNumber", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.textBoxTitleNumber.Text = "";
					this.textBoxTitleNumber.Focus();
				}
				
				// COMPROBAR QUE DISPLAYNAME SEA TEXTO NO NUMÉRICO.
				if (Comprobar_TextBox_Numerico(this.textBoxDisplayName.Text) == true) {
					// displayName may be any text that is not an integer.
					check = false;
					MessageBox.Show("El campo DisplayName no puede ser un número",
					                "Error en el DisplayName", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.textBoxDisplayName.Text = "";
					this.textBoxDisplayName.Focus();
				}
				
				// COMPROBAR QUE ONEND NO ESTÉ EN BLANCO... DEBE SEGUIR UNA LÓGICA... SI SE LLEGA AL FINAL DE UN VIDEO, QUE VUELVA AL MENÚ...,
				// NO PUEDE QUEDARSE EN EL PRIMER VIDEO, POR LA MISMA CAUSA, NO PUEDE PONERSE UN NÚMERO.
				if (Comprobar_TextBox_Numerico(this.textBoxOnEnd.Text) == true || this.textBoxOnEnd.TextLength == 0) {
					// onEnd must be non-empty and not an integer; it is expected to name a Title
					// id, though the id is not looked up in the dictionary.
					check = false;
					MessageBox.Show("El campo OnEnd no puede ser un número ni estar en blanco.", "Error en el onEnd", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.textBoxOnEnd.Text = "";
					this.textBoxOnEnd.Focus();
				}
				
				// Si el PrimaryAudioVideoClip (video asociado al Title) está habilitado,
				// comprobaremos antes de nada la datasource, ya que el resto de valores los graba
				// automáticamente.
				if (this.checkBoxPrimaryAudioVideoClip.Checked == true) {
					// Checked only when the clip is enabled. The text must be one of the four
					// entries of coleccionDataSource by exact match, so "disc" in lower case
					// fails.
					if (this.coleccionDataSource.Contains(this.textBoxDataSource.Text) == true &&
						Comprobar_TextBox_Numerico(this.textBoxDataSource.Text) == false) {
						dataSource = this.textBoxDataSource.Text;
					} else {
						check = false;
						string nota1 = "El campo DataSource no es válido. Especifica el valor ";
						string nota2 = "'P-storage', 'Disc', 'Network' o 'FileCache'.";
						MessageBox.Show(nota1 + nota2, "Error en el campo DataSource", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						// Puts the default "Disc" back in the box and in the local value.
						dataSource = this.textBoxDataSource.Text = "Disc";
						this.textBoxDataSource.Focus();
					}
				}
				
				// UNA VEZ TODOS LOS CAMPOS SEAN VÁLIDOS...
				if (check == true) {
					// Wait cursor while the video is copied and the PlayList is written; every
					// return path below sets the arrow back.
					this.Cursor = Cursors.WaitCursor;
					
					displayName = this.textBoxDisplayName.Text;
					onEnd = this.textBoxOnEnd.Text;
					
					titleNumber = this.textBoxTitleNumber.Text;
					// Joined with colons: 01, 30, 00, 00 give "01:30:00:00".
					titleDuration = this.textBoxHH.Text + ":" + this.textBoxMM.Text + ":" + this.textBoxSS.Text + ":" + this.textBoxFF.Text;
					
					if (this.checkBoxPrimaryAudioVideoClip.Checked == true) {
						// Both paths are null when no video has been picked since the last Title
						// was added, so no copy is attempted.
						if (this.RutaDestinoVideoWindows == null && this.RutaOrigenVideoWindows == null) {
							this.Cursor = Cursors.Arrow;
							// Hides the main window's pCarga control before warning about the
							// missing src.
							this.FormPrincipal.pCarga.Visible = false;
							MessageBox.Show("No se ha definido el campo Src.", "Campo Src no definido", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							this.Cursor = Cursors.Arrow;
							return;
						}
						
						// The video is copied before the dictionary or the XML is changed; if the
						// copy fails the picker opens again and nothing else changes.
						bool copiado = PantallaBienvenida.Copiar_Archivo(this.RutaOrigenVideoWindows, this.RutaDestinoVideoWindows);
						
						if (!copiado) {
							this.Cursor = Cursors.Arrow;
							this.Escoger_Video();
							this.Cursor = Cursors.Arrow;
							return;
						}
						
						// Clip times come from the read-only boxes filled on Leave of the duration
						// fields.
						titletimebegin = this.textBoxHH2.Text + ":" + this.textBoxMM2.Text + ":" + this.textBoxSS2.Text + ":" + this.textBoxFF2.Text;
						titletimeend = this.textBoxHH3.Text + ":" + this.textBoxMM3.Text + ":" + this.textBoxSS3.Text + ":" + this.textBoxFF3.Text;
						src = this.textBoxSrc.Text;

						// The dictionary stores the Windows destination path of the copied video
						// under the Title id; Quitar_Title later reads it to delete that file. A
						// duplicate id shows a warning there and returns false.
						bool insertarDiccionario = Insertar_Title_En_Diccionario(this.diccionarioTitlesAnyadidos, id, this.RutaDestinoVideoWindows);
						bool insertarColeccion = this.Insertar_Title_En_Coleccion(this.coleccionTitlesAnyadidos, id);

						// Both inserts must succeed before the XML is touched.
						if (insertarColeccion == false || insertarDiccionario == false) {
							this.Cursor = Cursors.Arrow;
							return;
						}
						
						// Fills the Title template with the clip and appends it to the TitleSet,
						// saving VPLST000.xpl.
						bool hechoAgregarTitle = this.Agregar_Title(this.rutaPlantillaTitle, true, this.documentoPlayList,
						                                            this.rutaPlayList, id, titleDuration, titleNumber, displayName, onEnd,
						                                            titletimebegin, titletimeend, dataSource, src);
						
						if (hechoAgregarTitle == false) {
							// When the XML write fails, the id is removed from both dictionary and
							// collection so they again match the PlayList.
							this.diccionarioTitlesAnyadidos.Remove(id);
							this.coleccionTitlesAnyadidos.Remove(id);
							this.Cursor = Cursors.Arrow;
							return;
						}
						
						// Shows the accepted values, including the clip's range, dataSource and
						// src.
						this.Mostrar_Datos_Nuevo_Title(true, id, titleDuration, titleNumber, displayName, onEnd, titletimebegin, titletimeend, dataSource, src);
						// Recounted from the dictionary, so it matches the number of Titles now
						// stored.
						this.numTitles = this.diccionarioTitlesAnyadidos.Count;
					} else {
						// The value stored is whatever RutaDestinoVideoWindows holds at this
						// point, which is null unless a video was picked before the clip was
						// disabled.
						bool insertarDiccionario = Insertar_Title_En_Diccionario(this.diccionarioTitlesAnyadidos, id, this.RutaDestinoVideoWindows);
						bool insertarColeccion = this.Insertar_Title_En_Coleccion(this.coleccionTitlesAnyadidos, id);

						if (insertarColeccion == false || insertarDiccionario == false) {
							this.Cursor = Cursors.Arrow;
							return;
						}
						
						// Without a clip the template's PrimaryAudioVideoClip is removed, so the
						// four clip values are passed as empty strings.
						bool hechoAgregarTitle = this.Agregar_Title(this.rutaPlantillaTitle, false, this.documentoPlayList,
						                                            this.rutaPlayList, id, titleDuration, titleNumber, displayName, onEnd,
						                                            "", "", "", "");
						
						if (hechoAgregarTitle == false) {
							this.diccionarioTitlesAnyadidos.Remove(id);
							this.coleccionTitlesAnyadidos.Remove(id);
							this.Cursor = Cursors.Arrow;
							return;
						}
						
						// Same summary, without the clip section.
						this.Mostrar_Datos_Nuevo_Title(false, id, titleDuration, titleNumber, displayName, onEnd, "", "", "", "");
						this.numTitles = this.diccionarioTitlesAnyadidos.Count;
					}

					// Asigno a null la ruta del video para poder volver a usar de nuevo un Title sin PrimaryAudioVideoClip...
					this.RutaDestinoVideoWindows = null;
					// Clearing both paths makes the next Title start with no video picked.
					this.RutaOrigenVideoWindows = null;
					// Resets the Title fields for the next entry; titleNumber is set separately
					// just below.
					this.Resetear_TextBoxes();
                    // Suggests the next number from the one just used: "3" becomes "4". Parse
                    // cannot fail here because titleNumber passed the integer check.
                    this.textBoxTitleNumber.Text = (Int32.Parse(titleNumber) + 1).ToString();
				}
				
				// Restores the arrow on the paths that did not return early.
				this.Cursor = Cursors.Arrow;
			} else {
				this.Cursor = Cursors.Arrow;
				// Reached when id or displayName is empty; none of the other checks run.
				MessageBox.Show("Hay campos vacíos. Por favor rellena todos los campos.", "Hay campos vacíos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		
		// Método que comprueba que los TextBoxes de horas, minutos y segundos
		// contienen valores menores a 60.
		private bool Comprobar_Numero(string numero) {
			// True for integers below 60: "59" is true, "60" is false and "-1" is true. Text that
			// does not parse throws, and the catch returns false.
			try {
				if (Int32.Parse(numero) < 60) {
					return true;
				} else {
					return false;
				}
			} catch (Exception ex) {
				ex.ToString();
				return false;
			}
		}

		// Método que Muestra los datos del nuevo Title
		private void Mostrar_Datos_Nuevo_Title(bool checkBoxActivado, string id, string titleDuration, string titleNumber,
		                                       string displayName, string onEnd, string titleTimeBegin, string titleTimeEnd,
		                                       string dataSource, string src) {
			// Builds one summary line per attribute and shows it in a single message box.
			string nota1 = "Creado Title con las siguientes características:\n";
			string nota2, nota3, nota4, nota5, nota6;
			
			// The clip section is included only when the Title was created with a
			// PrimaryAudioVideoClip.
			if (checkBoxActivado == true) {
				nota2 = "\tid: " + id + " .\n\ttitleDuration: " + titleDuration + " .\n\ttitleNumber: " + titleNumber;
				nota3 = " .\n\tdisplayName: " + displayName + " .\n\tonEnd: " + onEnd + " .\n";
				nota4 = "\nEl PrimaryAudioVideoClip de este Title, tiene las características:\n";
				nota5 = "\ttitleTimebegin: " + titleTimeBegin + " .\n\ttitleTimeEnd: " + titleTimeEnd;
				nota6 = " .\n\tdataSource: " + dataSource + " .\n\tsrc: " + src + " .\n";
				
				MessageBox.Show(nota1 + nota2 + nota3 + nota4 + nota5 + nota6, "Creado nuevo Title, con su PrimaryAudioVideoClip, correctamente", MessageBoxButtons.OK, MessageBoxIcon.Information);
			} else {
				nota2 = "\tid: " + id + " .\n\ttitleDuration: " + titleDuration + " .\n\ttitleNumber: " + titleNumber;
				nota3 = " .\n\tdisplayName: " + displayName + " .\n\tonEnd: " + onEnd + " .\n";
				nota4 = "\nNo hay PrimaryAudioVideoClip en este Title";
				
				MessageBox.Show(nota1 + nota2 + nota3 + nota4, "Creado nuevo Title", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		
		// Método que añade un Chapter en la ChapterList del Title escogido, si éste ya existe.
		private void Anyadir_Chapter(string title) {			
			// Adds a Chapter starting at the typed time to the Title with the given id. All four
			// time boxes must parse as integers and have exactly two characters, and minutes,
			// seconds and frames must be below 60; hours are limited only by their length. On
			// success the chapter fields are cleared; when the XML write fails they are left as
			// they were.
			string titleTimebegin, xpathTitle;
			
			// COMPROBAR QUE LOS VALORES NUMÉRICOS TENGAS 2 CIFRAS Y SEAN NÚMEROS
			if (Comprobar_TextBox_Numerico(this.textBoxHH4.Text) && Comprobar_TextBox_Numerico(this.textBoxMM4.Text) &&
			    Comprobar_TextBox_Numerico(this.textBoxSS4.Text) && Comprobar_TextBox_Numerico(this.textBoxFF4.Text) &&
			    this.textBoxHH4.TextLength == 2 && this.textBoxMM4.TextLength == 2 && this.textBoxSS4.TextLength == 2 &&
			    this.textBoxFF4.TextLength == 2 && Comprobar_Numero(this.textBoxMM4.Text) &&
			    Comprobar_Numero(this.textBoxSS4.Text) && Comprobar_Numero(this.textBoxFF4.Text)) {
				
				// The Title must be a key of the dictionary; an empty id fails here because no key
				// is empty. The PlayList itself is checked later through the XPath query.
				if (this.diccionarioTitlesAnyadidos.ContainsKey(title) && title.Length > 0) {
					
					// Example: 00, 05, 10, 00 give "00:05:10:00".
					titleTimebegin = this.textBoxHH4.Text + ":" + this.textBoxMM4.Text + ":" + this.textBoxSS4.Text + ":" + this.textBoxFF4.Text;
					// Example: id "menu" gives //_playlist:Title[@id='menu'], resolved through
					// nameSpacePlayList.
					xpathTitle = "//" + this.prefijoPlayList + ":Title[@id=" + Literal_XPath(title) + "]";
					
					// Añadir el Chapter en la ChapterList del Title indicado. Si falla, el error ya se ha
					// mostrado y los campos se quedan como estaban.
					bool hecho = this.Agregar_Nodo_Chapter(xpathTitle, this.documentoPlayList, this.nameSpacePlayList,
					                                       this.rutaPlayList, this.rutaPlantillaTitle,
					                                       titleTimebegin);
					// Agregar_Nodo_Chapter has already shown its own error, so this returns with
					// the fields left as they were.
					if (!hecho) {
						return;
					}

					MessageBox.Show("Chapter insertado correctamente el title de id '" + title + "'.",
					                "Chapter insertado correctamente", MessageBoxButtons.OK, MessageBoxIcon.Information);

					// Resetear campos de la pestaña de generar código para añadir un nuevo Chapter
					this.textBoxHH4.Text = "";
					// The chapter fields are cleared only after the Chapter has been saved.
					this.textBoxMM4.Text = "";
					this.textBoxSS4.Text = "";
					this.textBoxFF4.Text = "";
					this.textBoxChapterTitle.Text = "";
				}
				else {
					// Shown when the id is empty or not in the dictionary; the id box is cleared
					// and focused.
					string nota1 = "El campo del Title está en blanco o contiene un Title que no existe.";
					string nota2 = "\nIntroduce un Title que exista. Puedes consultar";
					MessageBox.Show(nota1 + nota2 + " los Titles existentes presionando el Botón 'Ver Titles'.", "Error en el campo Title", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// Si el Title no existe, no puedo añadir el chapter.
					this.textBoxChapterTitle.Text = "";
					this.textBoxChapterTitle.Focus();
				}
			} else {
				// Shown when any time box fails the format rules; nothing is written.
				MessageBox.Show("Hay campos vacíos o mal rellenados en titleTimeBegin.\nPor favor no dejes campos " +
				                "vacíos y escribe valores numéricos (de 2 cifras) y menores a 60.",
				                "Error el alguno de los campos de titleTimeBegin", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		
		// Método para buscar el video .map o .wmv dentro del ordenador.
		private void Escoger_Video() {
			// Builds a file picker limited to .wmv and .map files.
			OpenFileDialog openVideo = new OpenFileDialog();
			openVideo.Title = "Busca el video .wmv o .map de la aplicación HD DVD...";
			openVideo.Filter = "Videos WMV |*.wmv|Videos MAP |*.map";
			// FilterIndex is 1-based, so 2 preselects the MAP filter.
			openVideo.FilterIndex = 2;
			openVideo.RestoreDirectory = true;
			
			// Nothing changes if the dialog is cancelled.
			if (openVideo.ShowDialog() == DialogResult.OK) {
				// Extraigo solamente el nombre del video sin su extensión.
				string nombreVideo = PantallaBienvenida.Obtener_Nombre(openVideo.FileName);
				// Si ya existe un video con este nombre en algún Title, no se permite escogerlo.
				if (this.Valor_Existe_En_Diccionario(this.diccionarioTitlesAnyadidos, nombreVideo)) {
					// A video is refused when PantallaBienvenida.Obtener_Nombre gives the same
					// name for the picked file as for one of the stored video paths, since both
					// would be copied into the same HVDVD_TS folder.
					string nota1 = "Ya existe un video con este nombre. Por favor escoge otro video con otro nombre";
					MessageBox.Show(nota1 + " o cámbiale el nombre al video que deseas utilizar.", "Video repetido", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				
				string extensionVideo = PantallaBienvenida.Obtener_Extension(openVideo.FileName);
				// The source path is kept until Anyadir_Title copies the file.
				this.RutaOrigenVideoWindows = openVideo.FileName;
				// Copy target inside the project, for example <project>\_$Temp\HVDVD_TS\intro.map.
				this.RutaDestinoVideoWindows = this.RutaDirectorio + "\\_$Temp\\HVDVD_TS\\" + nombreVideo + extensionVideo;
				// The same file as the player sees it on disc; this text becomes the clip's src.
				this.textBoxSrc.Text = "file:///dvddisc/HVDVD_TS/" + nombreVideo + extensionVideo;
			}
		}

		// Método para quitar un Title que contenga el id especificado.
		private void Quitar_Title(string titleQuitar) {

            // Deletes a Title after the user confirms, and only when no buttons still belong to
            // it. The XML node is removed and saved first; only when that succeeds are the video
            // file, the dictionary entry and the autocomplete entry removed.
            if (titleQuitar.Length > 0)
            {
                // Existence is checked against the dictionary, not the XML.
                if (this.diccionarioTitlesAnyadidos.ContainsKey(titleQuitar) == true)
                {
                    string nota1 = "\nSi borras el Title, se borrarán todas";
                    string nota2 = " las referencias a éste.\nAntes debes haber borrado los botones que pertenezcan a este Title.\n";
                    // Confirmation dialog; answering No leaves everything unchanged.
                    DialogResult sn = MessageBox.Show(nota1 + nota2 + "¿Deseas borrar el Title de id '" + titleQuitar + "'?", "¿Borrar Title?",
                                                      MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (sn == DialogResult.Yes)
                    {
                        // The main form returns the names of the buttons still tied to this Title.
                        AutoCompleteStringCollection coleccion = FormPrincipal.Comprobar_Botones_Borrados_Title(titleQuitar);


                        // The loop below lists each of those buttons in the warning.
                        if (coleccion.Count > 0)
                        {
                            string aviso1 = "Todavía existen botones del title '" + titleQuitar + "' sin borrar.\nPor favor borra ";
                            string aviso2 = "los siguientes botones, los cuales pertenecen a este title:\n";
                            string aviso3 = "";

                            foreach (string value in coleccion)
                            {
                                aviso3 = aviso3 + " -  " + value + " .\n";
                            }

                            MessageBox.Show(aviso1 + aviso2 + aviso3, "Aún existen botones del Title", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // After the warning the form is hidden and nothing is deleted.
                            this.Visible = false;
                            return;
                        }

                        // Eliminar Title encontrado con título específico pasado por argumento en XmlDocument de PlayList.

                        // PARA ELIMINAR UN TITLE, PRIMERO OBTENGO LA RUTA DE SU VIDEO, LO BORRO, Y DESPUÉS LO
                        // ELIMINO DE COLECCIÓN Y DICCIONARIO, PARA QUE DESPUÉS SE CREE UN NUEVO FILE ASÍ SI EL
                        // VIDEO NO EXISTE, PODRE AÑADIR UN NUEVO TITLE CON UN NOMBRE DE VIDEO IGUAL A UNO YA EXISTENTE.
                        string rutaVideo = this.Extraer_Valor_Diccionario(this.diccionarioTitlesAnyadidos, titleQuitar);

                        // A null path means the Title was created without a video, so the second
                        // branch deletes only the XML node and the entries.
                        if (rutaVideo != null)
                        {
                            // The id goes through Literal_XPath so ids containing apostrophes
                            // still form a valid query.
                            string xpathTitle = "//" + this.prefijoPlayList + ":Title[@id=" + Literal_XPath(titleQuitar) + "]";
                            // Borrar_Nodo removes the node and rewrites VPLST000.xpl; it returns
                            // false if no node matches.
                            bool check = this.Borrar_Nodo(this.documentoPlayList, this.nameSpacePlayList, this.rutaPlayList, xpathTitle);

                            if (check == true)
                            {
                                // The copied video is deleted only after the node removal has been
                                // saved.
                                PantallaBienvenida.Borrar_Fichero(rutaVideo);
                                // Dictionary and collection are cleaned after the file changes, so
                                // the ids offered for autocompletion match the stored Titles.
                                this.Borrar_Elemento_Diccionario(this.diccionarioTitlesAnyadidos, titleQuitar);
                                this.coleccionTitlesAnyadidos.Remove(titleQuitar);
                                string nota = "El Title con id '" + titleQuitar + "' ha sido borrado correctamente.";
                                MessageBox.Show(nota, "Title borrado correctamente", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this.textBoxTitleQuitar.Text = "";
                                // Recounted from the dictionary after the removal.
                                this.numTitles = this.diccionarioTitlesAnyadidos.Count;
                            }
                        }
                        else
                        {
                            // Same removal as above, without a video file to delete.
                            string xpathTitle = "//" + this.prefijoPlayList + ":Title[@id=" + Literal_XPath(titleQuitar) + "]";
                            bool check = Borrar_Nodo(this.documentoPlayList, this.nameSpacePlayList, this.rutaPlayList, xpathTitle);

                            if (check == true)
                            {
                                this.Borrar_Elemento_Diccionario(this.diccionarioTitlesAnyadidos, titleQuitar);
                                this.coleccionTitlesAnyadidos.Remove(titleQuitar);
                                string nota = "El Title con id '" + titleQuitar + "' ha sido borrado correctamente.";
                                MessageBox.Show(nota, "Title borrado correctamente", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this.numTitles = this.diccionarioTitlesAnyadidos.Count;
                                this.textBoxTitleQuitar.Text = "";
                            }
                        }
                    }
                }
                else
                {
                    // The id is not a dictionary key.
                    string nota = "No existe un Title con un id igual al proporcionado. Por favor escribe un id de un Title que exista.\n" +
                                  "Haz click en el botón 'Ver Titles' para ver los Titles existentes.";
                    MessageBox.Show(nota, "No existe Title", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.textBoxTitleQuitar.Text = "";
                    this.textBoxTitleQuitar.Focus();
                }
            }
            else
            {
                // Empty input: nothing is looked up.
                MessageBox.Show("El campo id del Title a borrar está vacío, por favor rellénalo.", "Campo vacío", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.textBoxTitleQuitar.Text = "";
                this.textBoxTitleQuitar.Focus();
            }
		}
		
		// Método que inserta en un diccionario un key y un valor correspondiente, será utilizado con el fin de, en casos necesarios,
		// mantener los nombres de los archivos .map o .wmv, cuyos videos estaban presentes en el PrimaryAudioVideoClip de los Titles,
		// y en caso de que se borre el title, también se borrará el archivo .map o .wmv.
		private bool Insertar_Title_En_Diccionario(Dictionary<string,string> d, string id, string valor) {
			// Adds the id with its video path; on a duplicate id it warns and returns false
			// without changing the dictionary. The value may be null for a Title without video.
			bool check = true;
			
			if(!d.ContainsKey(id)) {
				d.Add(id, valor);
			} else {
				check = false;
				// Arrow cursor before the warning, since the caller has set the wait cursor.
				this.Cursor = Cursors.Arrow;
				MessageBox.Show("Ya existe un Title con id '" + id + "'. Inténtalo de nuevo.", "Title y/o valor repetido", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			
			return check;
		}
		
		// Método que comprueba si ya existe un valor dentro del diccionario,
		// con el fin de no extraer el mismo video dos veces...
		private bool Valor_Existe_En_Diccionario(Dictionary<string,string> d, string nombreVideo)
		{
			// Walks every entry, skipping null values (Titles without video), and reports true
			// when the name extracted from a stored path equals nombreVideo.
			bool check = false;

			if (d.Count > 0) {
				foreach (KeyValuePair<string,string> Title in d)
				{
					if (Title.Value != null && PantallaBienvenida.Obtener_Nombre(Title.Value) == nombreVideo)
					{
						check = true;
					}
				}
			}
			
			return check;
		}
		
		// Método para borrar el elemento cuyo key contenga el id pasado por parámetro
		// en el diccionario.
		private void Borrar_Elemento_Diccionario(Dictionary<string,string> d, string id) {
			// Removing a missing key is skipped, so calling this twice is harmless.
			if(d.ContainsKey(id)) {
				d.Remove(id);
			}
		}
		
		// Método que inserta en una colección un elemento, nos permitirá utilizar autocompletado posteriormente.
		private bool Insertar_Title_En_Coleccion(AutoCompleteStringCollection coleccion, string id) {
			// Adds the id when absent and returns true; an id already present returns false, using
			// the same exact-match Contains as elsewhere.
			bool check = true;
			
			if(!coleccion.Contains(id)) {
				coleccion.Add(id);
			} else {
				check = false;
				this.Cursor = Cursors.Arrow;
			}
			
			return check;
		}
		
		// Método que extrae el valor asociado a una key determinada.
		private string Extraer_Valor_Diccionario(Dictionary<string,string> d, string id) {
			// Linear search by key; returns null both when the id is missing and when its stored
			// path is null, and Quitar_Title treats both as a Title without video.
			string valor = null;
			foreach (KeyValuePair<string,string> Title in d)
			{
				if (Title.Key == id) {
					valor = Title.Value;
				}
			}
			return valor;
		}
		
		// Método que resetea los valores de los TextBoxes.
		private void Resetear_TextBoxes() {
			// Resets the Title fields to their start texts; titleNumber, the checkbox and the
			// chapter fields keep their values.
			this.textBoxSrc.Text = "Ruta del video .map o .wmv de este <Title>...";
	        this.textBoxDataSource.Text = "Disc";
	        this.textBoxDisplayName.Text = "";
	        this.textBoxOnEnd.Text = "";
	        this.textBoxID.Text = "";
	        this.textBoxHH.Text = "";
	        this.textBoxMM.Text = "";
	        this.textBoxSS.Text = "";
	        this.textBoxFF.Text = "";
	        this.textBoxHH2.Text = "";
	        this.textBoxMM2.Text = "";
	        this.textBoxSS2.Text = "";
	        this.textBoxFF2.Text = "";
	        this.textBoxHH3.Text = "";
	        this.textBoxMM3.Text = "";
	        this.textBoxSS3.Text = "";
	        this.textBoxFF3.Text = "";
		}

		// Método que muestra los Titles actualmente añadidos.
		public void Mostrar_Titles() {
			// Lists the ids from the autocomplete collection, which is kept in step with the
			// dictionary keys.
			string mensaje = "Titles actualmente creados:\n";
			
			if(this.coleccionTitlesAnyadidos.Count > 0) {
				foreach (string Title in this.coleccionTitlesAnyadidos) {
					mensaje = mensaje + "· id: " + Title + " .\n";
				}
				
				MessageBox.Show(mensaje, "Titles actuales", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else {
				string mensajefinal = "No hay ningún Title creado actualmente.\nSi desea guardar los cambios en el";
				mensajefinal += " proyecto, deberá crear un Title como mínimo.";
				MessageBox.Show(mensajefinal, "Titles actuales", MessageBoxButtons.OK, MessageBoxIcon.Information);
				// With no Titles the id field is focused so one can be typed.
				this.textBoxID.Focus();
			}
		}
		
		// Método que deserializa los Titles añadidos
		public void Deserializar_Titles(bool esNuevo) {
			// Restores the Title dictionary for an existing project from
			// <RutaDirectorio>\_Objetos_Serializados\<NombreProyecto>Titles.bin and rebuilds the
			// autocomplete collection from its keys. A new project starts empty, and a read
			// failure shows the error and also leaves an empty dictionary.
			string rutaTitles = null;
			
			if(esNuevo) {
				// New projects have no Titles.bin, so nothing is read.
				this.diccionarioTitlesAnyadidos = new Dictionary<string,string>();
			} else {
				rutaTitles = RutaDirectorio + "\\_Objetos_Serializados\\" + NombreProyecto + "Titles.bin";
				
				try {
					// BinaryFormatter reads the object graph written for the dictionary.
					IFormatter formateador = new BinaryFormatter();
					// Sólo se crean los tipos del diccionario de Titles que guarda la aplicación.
					formateador.Binder = new EnlazadorTipos(typeof(Dictionary<string,string>), typeof(KeyValuePair<string,string>),
					                                        EqualityComparer<string>.Default.GetType());
					// The using block closes the stream even when deserialization throws.
					using (Stream entrada = new FileStream(rutaTitles, FileMode.Open, FileAccess.Read, FileShare.Read)) {
						// The cast fails if the stream holds another type, which also lands in the
						// catch.
						this.diccionarioTitlesAnyadidos = (Dictionary<string,string>)formateador.Deserialize(entrada);
					}
					
					// Crear la colección de Titles añadidos actualmente, con el fin de
					// recuperarlos en los TextBoxes que usen autocompletado.
					foreach (KeyValuePair<string,string> Title in this.diccionarioTitlesAnyadidos) {
						// The collection gets one entry per key, so autocompletion offers every
						// restored id.
						this.coleccionTitlesAnyadidos.Add(Title.Key);
					}
					
				} catch (Exception excepcion) {
					string nota1 = "No se pudieron extraer los datos del archivo binario de Titles '" + this.NombreProyecto + "Titles.bin";
					string nota2 = "' en la carpeta '" + RutaDirectorio + "\\_Objetos_Serializados'.\n";
					
					MessageBox.Show(nota1 + nota2 + "Inténtalo de nuevo si deseas recuperar los titles creados con anterioridad.\n\n" + excepcion.ToString(),
					                "No se pudo leer el archivo binario de los Titles", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// On failure the project continues with no Titles.
					this.diccionarioTitlesAnyadidos = new Dictionary<string,string>();
				}
			}
		}
		
		// Método que añade un clon del nodo origen al final de los hijos de su nodo padre.
		public bool Anyadir_Nodo_al_Final(XmlNode nodoOrigen, XmlDocument documento, string valorAtributo, string rutaArchivo) {
			// Deep-copies nodoOrigen, sets the copy's first attribute to valorAtributo, appends it
			// as the last child of nodoOrigen's parent and saves the whole document to
			// rutaArchivo. Returns false and shows the error if any step throws.
			bool check = true;

			try {
				XmlNode nuevoNodo = nodoOrigen.CloneNode(true);
				// Only the first attribute is changed; the other attributes and the children keep
				// the values of the original.
				nuevoNodo.Attributes[0].Value = valorAtributo;
				
				nodoOrigen.ParentNode.AppendChild(nuevoNodo);
								
				// FileMode.Truncate requires the file to exist and empties it before the whole
				// document is written back.
				FileStream salida = new FileStream( rutaArchivo, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite );
				documento.Save( salida );
				salida.Close(); salida.Dispose();
			} catch (Exception excepcion) {
				string nota1 = "Error al insertar un clon del nodo <" + nodoOrigen.Name;
				MessageBox.Show(nota1 + "> en el nodo <" + nodoOrigen.ParentNode.Name + ">.\n\n" + excepcion.ToString(),
				                "No se pudo insertar nuevo nodo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				check = false;
			}

			return check;
		}
		
		// Método que borra un nodo específico.
		public bool Borrar_Nodo(XmlDocument documento, XmlNamespaceManager nm, string rutaArchivo, string xpath) {
			// Removes the first node matched by xpath and saves the document. When nothing
			// matches, SelectSingleNode returns null, the next line throws, and the method shows
			// the error and returns false with the file untouched.
			bool check = true;
			XmlNode nodoBorrar = null;
			
			try {
				// Only the first match is removed, even if several nodes match.
				nodoBorrar = documento.SelectSingleNode(xpath, nm);
				nodoBorrar.ParentNode.RemoveChild(nodoBorrar);

				// The file is rewritten only after the node is removed from memory.
				FileStream salida = new FileStream( rutaArchivo, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite );
				documento.Save( salida );
				salida.Close(); salida.Dispose();
			} catch (Exception excepcion) {
				string nota1 = "Error al borrar el nodo. Inténtelo de nuevo.\n\n";
				MessageBox.Show(nota1 + excepcion.ToString(), "No se pudo borrar nodo", MessageBoxButtons.OK, MessageBoxIcon.Error);
				check = false;
			}

			return check;
		}
		
		// Método que guarda los parámetros predeterminados en la PlayList.
		private bool Guardar_Parametros_PlayList(XmlDocument documentoPlayList, XmlDocument documentoMarkup, XmlNamespaceManager nmPlaylist, string rutaArchivoPlayList,
		                                         string rutaArchivoMarkup, string streamingBufferSize, string timeBase, string defaultLanguage, string tickBase) {

			// Writes the Configuration and TitleSet values into the PlayList and the language into
			// the Markup, then saves both files. Nodes are found by position: the PlayList root's
			// first grandchild holds StreamingBuffer in attribute 0, and the root's last child is
			// the TitleSet, whose attributes 0, 1 and 2 receive timeBase, defaultLanguage and
			// tickBase.
			bool check = true;

			try {
				// STREAMINGBUFFER.
				XmlNode elementoStreamingBufferSize = documentoPlayList.DocumentElement.FirstChild.FirstChild;
				// Example: "512" replaces the first attribute of that node.
				elementoStreamingBufferSize.Attributes[0].Value = streamingBufferSize;

				// TIMEBASE, DEFAULTLANGUAGE Y FPS.
				XmlNode elementoTitleSet = documentoPlayList.DocumentElement.LastChild;
				// The values arrive with the suffix, for example "60fps" and "30fps".
				elementoTitleSet.Attributes[0].Value = timeBase;
				elementoTitleSet.Attributes[1].Value = defaultLanguage;
				elementoTitleSet.Attributes[2].Value = tickBase;

				// XML DE TITLESET, XPL
                // TitleSetGroup.
				XmlNode TitleSetGroup = documentoPlayList.DocumentElement.LastChild.FirstChild;
				// The TitleSet's first child gets the project name in attribute 0 and the language
				// in attribute 1.
				TitleSetGroup.Attributes[0].Value = this.NombreProyecto;
				TitleSetGroup.Attributes[1].Value = defaultLanguage;

				// GUARDO DOCUMENTOS

				FileStream salida = new FileStream(rutaArchivoPlayList, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite);
				// The PlayList is saved before the Markup, so if the Markup write fails the
				// PlayList on disk is already updated.
				documentoPlayList.Save(salida);
				salida.Close();
				salida.Dispose();

				// DEFAULTLANGUAGE
				XmlNode elementoMarkup = documentoMarkup.DocumentElement;
				// The Markup root's first attribute takes the same language code.
				elementoMarkup.Attributes[0].Value = defaultLanguage;

				// Truncate rewrites markup.xmu from the in-memory Markup document.
				FileStream salidaMarkup = new FileStream(rutaArchivoMarkup, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite);
				documentoMarkup.Save(salidaMarkup);
				salidaMarkup.Close();
				salidaMarkup.Dispose();
			} catch (Exception excepcion) {
				// The method returns false, and OK_Click then skips enabling the main form's save.
				MessageBox.Show("Error al guardar los parámetros de la PlayList. Inténtelo de nuevo.\n\n" + excepcion.ToString(),
				                "No se pudieron guardar los cambios en la PlayList", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				check = false;
			}
			
			return check;
		}
		
		// Método que lee los valores almacenados en cada PlayList creada.
		private void Leer_Valores_Defecto_PlayList(string rutaArchivoPlayList) {

			// Reads the same attributes that Guardar_Parametros_PlayList writes, from a separate
			// XmlDocument loaded from the given path rather than from documentoPlayList.
			try {
				XmlDocument documentoPlayList = new XmlDocument();
				// Loads straight from the path; any error, including a missing file, goes to the
				// catch.
				documentoPlayList.Load(rutaArchivoPlayList);
				
				// STREAMINGBUFFER.
				XmlNode elementoStreamingBufferSize = documentoPlayList.DocumentElement.FirstChild.FirstChild;
				// Stored as written in the file; StreamingBuffer carries no suffix.
				this._StreamingBuffer = elementoStreamingBufferSize.Attributes[0].Value;
				
				// TIMEBASE, DEFAULTLANGUAGE Y FPS.
				XmlNode elementoTitleSet = documentoPlayList.DocumentElement.LastChild;
				// Raw values, for example "60fps", which Load later trims for display.
				this._TimeBase = elementoTitleSet.Attributes[0].Value;
				this._DefaultLanguage = elementoTitleSet.Attributes[1].Value;
				this._TickBase = elementoTitleSet.Attributes[2].Value;
			} catch (Exception excepcion) {
				MessageBox.Show("Error al cargar los parámetros de la PlayList. Establecidos parámetros por defecto." + "\n\n" + excepcion.ToString(),
				                "No se pudieron cargar los parámetros de la PlayList", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// The fallback values have no "fps" suffix, which Load's Substring handles through
				// its own catch.
				this._StreamingBuffer = "0";
				this._TimeBase = "60"; 
				this._DefaultLanguage = "en";
				this._TickBase = "30";
			}
		}
		
		// Método para añadir un Title
		public bool Agregar_Title(string rutaArchivoTitle, bool conVideo, XmlDocument documento, string rutaArchivo, string id, string titleDuration,
		                          string titleNumber, string displayName, string onEnd, string titletimebegin, string titletimeend, string datasource, string src) {
			// Fills a copy of the Title template and appends it to the TitleSet. The template
			// root's first child is the Title; its attributes 0 to 4 get id, titleDuration,
			// titleNumber, displayName and onEnd. The Title's first child is the
			// PrimaryAudioVideoClip, which is filled or removed, and its second child takes the
			// duration in attribute 2.
			bool check = true;
			
			try {
				XmlDocument documentoTitle = new XmlDocument();
				// The template path is relative, so it is resolved against the process's current
				// directory.
				documentoTitle.Load( rutaArchivoTitle );
				
				XmlNode elementoTitle = documentoTitle.DocumentElement.FirstChild;
				elementoTitle.Attributes[0].Value = id;
				elementoTitle.Attributes[1].Value = titleDuration;
				elementoTitle.Attributes[2].Value = titleNumber;
				elementoTitle.Attributes[3].Value = displayName;
				elementoTitle.Attributes[4].Value = onEnd;
				// This runs before the clip may be removed, so FirstChild.NextSibling still refers
				// to the second child of the template Title.
				elementoTitle.FirstChild.NextSibling.Attributes[2].Value = titleDuration;
				
				if(conVideo == true) {
					// Clip attributes 0 to 3 take titleTimeBegin, titleTimeEnd, dataSource and
					// src.
					elementoTitle.FirstChild.Attributes[0].Value = titletimebegin;
					elementoTitle.FirstChild.Attributes[1].Value = titletimeend;
					elementoTitle.FirstChild.Attributes[2].Value = datasource;
					elementoTitle.FirstChild.Attributes[3].Value = src;
				} else {
					// Without video the clip node is removed, so the saved Title has no
					// PrimaryAudioVideoClip.
					elementoTitle.RemoveChild(elementoTitle.FirstChild);
				}
				
				// ImportNode is needed because the node belongs to the template document; the copy
				// goes under the PlayList root's last child.
				XmlNode nuevoTitle = documento.ImportNode( elementoTitle, true );
				documento.DocumentElement.LastChild.AppendChild(nuevoTitle);
				
				// The PlayList file is rewritten with the new Title.
				FileStream salida = new FileStream( rutaArchivo, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite );
				documento.Save( salida );
				salida.Close(); salida.Dispose();
			} catch (Exception excepcion) {
				MessageBox.Show("No se pudo crear el Title '" + id + "'.Inténtalo de nuevo.\n\n" + excepcion.ToString(),
				                "No se pudo crear Title", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				check = false;
			}
			
			return check;
		}
		
		// Método que añade un ApplicationResource a un title en concreto.
		public bool Agregar_ApplicationResource(string xpathTitle, XmlDocument documento, XmlNamespaceManager nm, string rutaArchivo, string size, string src) {
			// Clones the last resource of a Title's container and sets its size and src, choosing
			// the container by the number and names of the Title's children; it then clones the
			// last entry under the document root's last child's first child, sets its src, and
			// saves. If the XPath matches nothing the method shows the error and returns false.
			bool check = true;
			
			try {
				// Resolved through the namespace manager passed in, so the xpath must use a prefix
				// registered there.
				XmlNode nodoTitle = documento.SelectSingleNode(xpathTitle, nm);
				XmlNode nuevo;
				
				// Dependiendo de los nodos hijos leeré si el title tiene título o no,
				// así como si tiene PrimaryAudioVideoClip y/o ApplicationSegment.
				if (nodoTitle.ChildNodes.Count == 1) {
					// Sólo tiene un ApplicationSegment.
					nuevo = nodoTitle.FirstChild.LastChild.Clone();
					Console.WriteLine(nuevo.Name);
					// Attributes 2 and 3 of the clone receive the size and src; the others keep
					// the cloned values.
					nuevo.Attributes[2].Value = size;
					nuevo.Attributes[3].Value = src;
					nodoTitle.FirstChild.AppendChild(nuevo);
				} else if (nodoTitle.ChildNodes.Count == 2) {
					// Tiene 2 hijos, con lo que o el Title tiene PrimaryAudioVideoClip y ApplicationSegment,
					// o solo tiene PrimaryAudioVideoClip y no tiene título.
					if (nodoTitle.FirstChild.Name == "ApplicationSegment") {
						// El Title no tiene título, solo PrimaryAudioVideoClip y ApplicationSegment
						// se lo añadimos al ApplicationSegment.
						nuevo = nodoTitle.FirstChild.LastChild.Clone();
						Console.WriteLine(nuevo.Name);
						// Same change when the Title's first child is named ApplicationSegment.
						nuevo.Attributes[2].Value = size;
						nuevo.Attributes[3].Value = src;
						nodoTitle.FirstChild.AppendChild(nuevo);
					} else if (nodoTitle.FirstChild.Name == "PrimaryAudioVideoClip") {
						// El Title tiene PrimaryAudioVideoClip y ApplicationSegment
						// se lo añadimos al PrimaryAudioVideoClip.
						nuevo = nodoTitle.LastChild.LastChild.Clone();
						Console.WriteLine(nuevo.Name);
						// When the first child is the PrimaryAudioVideoClip, the resource goes
						// into the Title's last child instead.
						nuevo.Attributes[2].Value = size;
						nuevo.Attributes[3].Value = src;
						// With two children whose first child has neither name, nothing is
						// appended here, but the audio function below is still added and the file
						// saved.
						nodoTitle.LastChild.AppendChild(nuevo);
					}
				} else if (nodoTitle.ChildNodes.Count >= 3) {
					// Tiene denominación de Título, PrimaryAudioVideoClip y ApplicationSegment.
					nuevo = nodoTitle.FirstChild.NextSibling.LastChild.Clone();
					// With three or more children the resource goes into the second child.
					Console.WriteLine(nuevo.Name);
					nuevo.Attributes[2].Value = size;
					nuevo.Attributes[3].Value = src;
					nodoTitle.FirstChild.NextSibling.AppendChild(nuevo);
				}
				
				// Añadimos código de la función de audio del botón que estemos añadiendo.
				XmlNode elementoAudioFunctions = documento.DocumentElement.LastChild.FirstChild;
				// Clone() is a deep copy, so the new function entry keeps all children of the
				// entry it copies.
				XmlNode nuevoMetodoAudioFunction = elementoAudioFunctions.LastChild.Clone();
				// Only attribute 2 changes, set to the same src as the resource.
				nuevoMetodoAudioFunction.Attributes[2].Value = src;
				elementoAudioFunctions.AppendChild(nuevoMetodoAudioFunction);
				
				// The whole document is saved after both insertions.
				FileStream salida = new FileStream( rutaArchivo, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite );
				documento.Save( salida );
				salida.Close(); salida.Dispose();
			} catch (Exception excepcion) {
				MessageBox.Show("No se pudo crear el código del botón en el Title.\nInténtalo de nuevo.\n\n" + excepcion.ToString(),
				                "No se pudo crear el botón en el Title", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				check = false;
			}
			
			return check;
		}

		// Método que añade una lista de Chapters.
		public bool Agregar_ChapterList(string rutaArchivoTitle, string xpathTitle, string nombreNodo, XmlDocument documento, XmlNamespaceManager nm, string rutaArchivo) {
			// Appends a copy of the template's second-to-last top-level node as the ChapterList of
			// the Title matched by xpathTitle, then saves. nombreNodo is used only in the error
			// message.
			bool check;
			
			try {
				XmlDocument documentoTitle = new XmlDocument();
				documentoTitle.Load( rutaArchivoTitle );
				
				/* Localización dentro del XML de Title:
				 * TitleSet
				 * ApplicationResource
				 * <ApplicationSegment>
				 * ChapterList
				 * PrimaryAudioVideoClip
				 */
				// Asignar la ChapterList de la plantilla al Title indicado.
				XmlNode nuevoOriginal = documentoTitle.DocumentElement.LastChild.PreviousSibling;
				// A null parent (no match) makes AppendChild throw, which reports the error and
				// returns false.
				XmlNode padre = documento.SelectSingleNode(xpathTitle, nm );
				// The template node is imported so it can be attached to the PlayList document.
				XmlNode nuevo = documento.ImportNode(nuevoOriginal, true);
				
				padre.AppendChild(nuevo);
				
				FileStream salida = new FileStream( rutaArchivo, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite );
				documento.Save( salida );
				salida.Close(); salida.Dispose();
				
				// Reached only after the file is saved.
				check = true;
			} catch (Exception excepcion) {
				MessageBox.Show("Error al crear la '<" + nombreNodo + ">'.\n\n" + excepcion.ToString(),
				                "No se pudo crear la '<" + nombreNodo + ">'", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				check = false;
			}
			
			return check;
		}

		// Método para añadir un nodo Chapter en concreto dentro del <ChapterList> de un Title.
		public bool Agregar_Nodo_Chapter(string xpathTitle, XmlDocument documento, XmlNamespaceManager nm, string rutaArchivo, string rutaArchivoTitle, string titleTimebegin) {
			// Ensures the Title ends with a ChapterList, creating one from the template when its
			// last child has another name, and appends a copy of the template's last top-level
			// node, the Chapter, with attribute 0 set to titleTimebegin. Example: "00:05:10:00"
			// becomes the new Chapter's first attribute.
			bool check = true;

			try {
				XmlNode nodoPadre = documento.SelectSingleNode(xpathTitle, nm);
				
				// Agregar_ChapterList works on the same documento, so afterwards
				// nodoPadre.LastChild is the new ChapterList; it also saves the file once.
				if(nodoPadre.LastChild.Name != "ChapterList") {
					bool hecho = this.Agregar_ChapterList(rutaArchivoTitle, xpathTitle, "ChapterList", documento, nm, rutaArchivo);
					
					if(!hecho) {
						return false;
					}
				}
				
				XmlDocument documentoTitle = new XmlDocument();
				documentoTitle.Load( rutaArchivoTitle );
				
				/* Nodos que debo añadir:
				 * Chapter
				 */
				
				XmlNode elementoChapter = documento.ImportNode(documentoTitle.DocumentElement.LastChild, true);
				// Only the first attribute of the imported Chapter is set.
				elementoChapter.Attributes[0].Value = titleTimebegin;
				
				// Read after the possible creation above, so it is the ChapterList.
				XmlNode elementoChapterList = nodoPadre.LastChild;
				Console.WriteLine(elementoChapterList.Name);
				elementoChapterList.AppendChild(elementoChapter);
				
				// The file is saved a second time with the Chapter in place.
				FileStream salida = new FileStream( rutaArchivo, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite );
				documento.Save( salida );
				salida.Close(); salida.Dispose();
			} catch (Exception excepcion) {
				string nota1 = "Error al crear el nodo '<Chapter>'.\n\n";
				MessageBox.Show(nota1 + excepcion.ToString(), "No se pudo crear nodo Chapter", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				check = false;
			}

			return check;
		}

        // Método para añadir un botón en el Body del Markup.
        public bool Agregar_Boton_Body(XmlDocument documento, XmlNamespaceManager nm, string rutaArchivo, string rutaArchivoBoton, string idBoton, string x, string y, string width, string height, string url1, string url2, string url3) {
            // Loads a button template, sets the button's position and size and the image's id,
            // size and three image URLs, then imports the button and appends it under the Markup
            // root's last child and saves. The button is the template root's first grandchild and
            // the image its first child.
            bool check = true;

            try {
                XmlDocument documentoBoton = new XmlDocument();
                documentoBoton.Load(rutaArchivoBoton);

                XmlNode buttonsLayout = documento.DocumentElement.LastChild;
                XmlNode originalElementButton = documentoBoton.DocumentElement.FirstChild.FirstChild;
                XmlNode originalElementImage = originalElementButton.FirstChild;

                // Attributes 1 to 4 take x, y, width and height with a px suffix: "100" becomes
                // "100px".
                originalElementButton.Attributes[1].Value = x + "px";
                originalElementButton.Attributes[2].Value = y + "px";
                originalElementButton.Attributes[3].Value = width + "px";
                originalElementButton.Attributes[4].Value = height + "px";

                // The image id is "Boton" plus idBoton; the cues built in Agregar_Evento_Foco and
                // Agregar_Evento_Click look up this same id('Boton...').
                originalElementImage.Attributes[0].Value = "Boton" + idBoton;
                originalElementImage.Attributes[2].Value = width + "px";
                originalElementImage.Attributes[3].Value = height + "px";
                // Modificamos ruta de las imágenes añadiendo file:///dvddisc/ADV_OBJ/images/ a cada una de las rutas.
                string rutaImagesSrc = "url( '" + rutaImagenesDisco + url1 + "' ) url( '" + rutaImagenesDisco + url2 + "' ) url( '" + rutaImagenesDisco + url3 + "' )";
                originalElementImage.Attributes[4].Value = rutaImagesSrc;

                // IMPORTO NODO
                XmlNode nuevoElementButton = documento.ImportNode(originalElementButton, true);

                // The imported button becomes the last child of the Markup root's last child.
                buttonsLayout.AppendChild(nuevoElementButton);

                // The Markup file is rewritten only after the button is in place.
                FileStream salida = new FileStream(rutaArchivo, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite);
                documento.Save(salida);
                salida.Close();
                salida.Dispose();
            } catch (Exception excepcion) {
                string nota1 = "Error al insertar el botón en el Markup. Inténtalo de nuevo.\n\n";
                MessageBox.Show(nota1 + excepcion.ToString(), "Error en el Markup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                check = false;
            }

            return check;
        }

        private void Copiar_Id_Portapapeles(object sender, EventArgs e) {
            // The second argument keeps the text on the clipboard after the application exits.
            Clipboard.SetDataObject(this.textBoxID.Text, true);  
            MessageBox.Show("id '" + this.textBoxID.Text + "' copiado en el portapapeles.", "Copiado", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // Método para añadir la función al script.
        public bool Insertar_Funcion_Script(string rutaScript, string nombreBoton, string nombreEvento) {
            // Appends to the script a function header and its listener line, then a blank line.
            // Example: nombreBoton "OK", nombreEvento "click" gives function
            // OKEventHandler(objEvent){} and application.addEventListener("click", OKEventHandler,
            // true). Eliminar_Cabecera_Script removes the same lines when given "OKEventHandler"
            // and "click".
            bool check = true;

            try {
                /* Para insertar una función hay que insertar algo como esto:
                 * 
                 * function NOMBREOKEventHandler(objEvent){}
                 * application.addEventListener("click", NOMBREOKEventHandler, true);
                 * 
                 */
                string functionEventHandler = "function " + nombreBoton + "EventHandler(objEvent){}";
                string addEventListener = "application.addEventListener(\"" + nombreEvento + "\", " + nombreBoton + "EventHandler, true)";
                
                // Opens in append mode with big-endian UTF-16, so the file must already be in that
                // encoding for the new lines to read correctly.
                StreamWriter flujo = new StreamWriter(rutaScript, true, System.Text.Encoding.BigEndianUnicode);
                flujo.WriteLine(functionEventHandler);
                flujo.WriteLine(addEventListener);
                flujo.WriteLine("");
                flujo.Close(); flujo.Dispose();
            } catch (Exception excepcion) {
                // Errors are not shown; the caller only gets false.
                excepcion.ToString();
                check = false;
            }

            return check;
        }

        // Método para añadir eventos Foco.
        public bool Agregar_Evento_Foco(XmlDocument documento, XmlNamespaceManager nm, string rutaArchivo, string rutaArchivoBoton, string nombreBoton) {
            // Copies two cues from the button template into the document passed in: Cue2 from the
            // template root's last child, Cue1 from its second child. Both are renamed after the
            // button and inserted before the last child of two ContainedEvents nodes, the first
            // grandchild of the document root's first child and its next sibling.
            bool check = true;

            try {
                XmlDocument documentoBoton = new XmlDocument();
                documentoBoton.Load(rutaArchivoBoton);

                /* Nodos que debo añadir:
				 * ApplicationSegment -> ContainudEvents --> <ContainedEvents>, padre de Cue1.
                 * */
                XmlNode nodoContainedEventsBoton = documento.DocumentElement.FirstChild.FirstChild.FirstChild;
                // The second ContainedEvents node is the next sibling of the first.
                XmlNode nodoLastContainedEventsBoton = documento.DocumentElement.FirstChild.FirstChild.FirstChild.NextSibling;


                // The last child of the template's second top-level node.
                XmlNode nodoCue1Script = documentoBoton.DocumentElement.FirstChild.NextSibling.LastChild;
                XmlNode nodoCue2Script = documentoBoton.DocumentElement.LastChild.LastChild;
                Console.WriteLine("cue2: " + nodoCue2Script.Name);

                XmlNode nuevoCue2 = documento.ImportNode(nodoCue2Script, true);
                XmlNode nuevoCue1 = documento.ImportNode(nodoCue1Script, true);

                // Example for "Play": name PlayFocused, begin
                // id('BotonPlay')[state:focused()=true()], end the same with false().
                nuevoCue2.Attributes[0].Value = nombreBoton + "Focused";
                nuevoCue2.Attributes[1].Value = "id('Boton" + nombreBoton + "')[state:focused()=true()]";
                nuevoCue2.Attributes[2].Value = "id('Boton" + nombreBoton + "')[state:focused()=false()]";

                // Cue1 gets the same name, PlayFocused in the example above.
                nuevoCue1.Attributes[0].Value = nombreBoton + "Focused";

                // Inserting before LastChild keeps the existing last child of each container at
                // the end.
                nodoLastContainedEventsBoton.InsertBefore(nuevoCue2, nodoLastContainedEventsBoton.LastChild);
                nodoContainedEventsBoton.InsertBefore(nuevoCue1, nodoContainedEventsBoton.LastChild);

                // The document is saved after both insertions.
                FileStream salida = new FileStream(rutaArchivo, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite);
                documento.Save(salida);
                salida.Close();
                salida.Dispose();
            } catch (Exception excepcion) {
                string nota1 = "Error al insertar los nodos del evento Foco.\n\n";
                MessageBox.Show(nota1 + excepcion.ToString(), "Error en evento Foco", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                check = false;
            }

            return check;
        }

        // Método para añadir eventos Click.
        public bool Agregar_Evento_Click(XmlDocument documento, XmlNamespaceManager nm, string rutaArchivo, string rutaArchivoBoton, string nombreBoton) {
            // Copies an Event and a Cue from the button template: the Event is the first child of
            // the template root's second child, the Cue the first child of its last child. For
            // "Play" the Event is named gPlay with its last child set to PlayEvent, and the Cue is
            // named gPlay with the condition id('BotonPlay')[state:actioned()=true()].
            bool check = true;

            try {
                XmlDocument documentoBoton = new XmlDocument();
                documentoBoton.Load(rutaArchivoBoton);

                /* Nodos que debo añadir:
                 * ApplicationSegment -> ContainudEvents --> <ContainedEvents>, padre de Cue1.
                 * <Event> --> Notificación sin respuesta.
                 * ApplicationSegment -> ContainudEvents --> <ContainedEvents>, padre de función <Event>.
                 * */
                XmlNode nodoContainedEventsBoton = documento.DocumentElement.FirstChild.FirstChild.FirstChild;
                // Same two ContainedEvents nodes as in Agregar_Evento_Foco.
                XmlNode nodoLastContainedEventsBoton = documento.DocumentElement.FirstChild.FirstChild.FirstChild.NextSibling;

                XmlNode nodoEventScript = documentoBoton.DocumentElement.FirstChild.NextSibling.FirstChild;
                XmlNode nodoCueScript = documentoBoton.DocumentElement.LastChild.FirstChild;
                
                XmlNode nuevoEvent = documento.ImportNode(nodoEventScript, true);
                XmlNode nuevoCue = documento.ImportNode(nodoCueScript, true);

                nuevoEvent.Attributes[0].Value = "g" + nombreBoton;
                // The Event's last child carries the button name plus "Event".
                nuevoEvent.LastChild.Attributes[0].Value = nombreBoton + "Event";

                nuevoCue.Attributes[0].Value = "g" + nombreBoton;
                // The Cue starts when the button's actioned state becomes true.
                nuevoCue.Attributes[1].Value = "id('Boton" + nombreBoton + "')[state:actioned()=true()]";

                // InsertAfter the last child places the Event at the end of the first container.
                nodoContainedEventsBoton.InsertAfter(nuevoEvent, nodoContainedEventsBoton.LastChild);
                // The Cue goes before the last child of the second container, like the focus cues.
                nodoLastContainedEventsBoton.InsertBefore(nuevoCue, nodoLastContainedEventsBoton.LastChild);

                // The document is saved once with both nodes.
                FileStream salida = new FileStream(rutaArchivo, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite);
                documento.Save(salida);
                salida.Close();
                salida.Dispose();
            } catch (Exception excepcion) {
                string nota1 = "Error al insertar los nodos del evento click.\n\n";
                MessageBox.Show(nota1 + excepcion.ToString(), "Error en evento Click", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                check = false;
            }

            return check;
        }

        // Método que elimina la cabecera de una función del Script.
        public bool Eliminar_Cabecera_Script(string eventhandler, string evento, string rutaArchivoScript) {
            // Reads the whole script as big-endian UTF-16, removes every exact occurrence of the
            // function header and of the listener line, and rewrites the file. The text must match
            // what Insertar_Funcion_Script wrote: eventhandler "OKEventHandler" with evento
            // "click" removes that pair; their line breaks stay behind as empty lines.
            bool check = true;
            
            try {
                // Verbatim strings: "" inside them stands for one double quote.
                string functionEventHandler = @"function " + eventhandler + @"(objEvent){}";
                string addEventListener = @"application.addEventListener(""" + evento + @""", " + eventhandler + @", true)";
                StreamReader flujo1 = new StreamReader(rutaArchivoScript, System.Text.Encoding.BigEndianUnicode);
                string codigoScript = flujo1.ReadToEnd();
                flujo1.Close(); flujo1.Dispose();
                // Replace removes all matches; if there are none, the text and the rewritten file
                // stay the same.
                codigoScript = codigoScript.Replace(functionEventHandler, "");
                codigoScript = codigoScript.Replace(addEventListener, "");
               
                // append false overwrites the file with the edited text in the same encoding.
                StreamWriter flujo = new StreamWriter(rutaArchivoScript, false, System.Text.Encoding.BigEndianUnicode);
                flujo.Write(codigoScript);

                flujo.Close(); flujo.Dispose();
            } catch (Exception excepcion) {
                // As in Insertar_Funcion_Script, errors give only a false result.
                excepcion.ToString();
                check = false;
            }
            
            return check;
        }
	}
}
