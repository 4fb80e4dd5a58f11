namespace EvteRex.Properties {
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resources {
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resources() {
			}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if ((resourceMan == null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvteRex.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
					}
				return resourceMan;
			}
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		internal static System.Drawing.Bitmap AStart {
			get {
				object obj = ResourceManager.GetObject("AStart", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static System.Drawing.Bitmap AStartA {
			get {
				object obj = ResourceManager.GetObject("AStartA", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static System.Drawing.Bitmap FarbeText {
			get {
				object obj = ResourceManager.GetObject("FarbeText", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static System.Drawing.Bitmap FarbeUeberschrift {
			get {
				object obj = ResourceManager.GetObject("FarbeUeberschrift", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static System.Drawing.Bitmap Farbpallette {
			get {
				object obj = ResourceManager.GetObject("Farbpallette", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static System.Drawing.Bitmap FestAn {
			get {
				object obj = ResourceManager.GetObject("FestAn", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static System.Drawing.Bitmap FLinks {
			get {
				object obj = ResourceManager.GetObject("FLinks", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static System.Drawing.Bitmap FMitte {
			get {
				object obj = ResourceManager.GetObject("FMitte", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static System.Drawing.Bitmap FMitteAufBild {
			get {
				object obj = ResourceManager.GetObject("FMitteAufBild", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static System.Drawing.Bitmap FNurMitteAufBild {
			get {
				object obj = ResourceManager.GetObject("FNurMitteAufBild", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static System.Drawing.Bitmap FRechts {
			get {
				object obj = ResourceManager.GetObject("FRechts", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static System.Drawing.Bitmap neuerLosungstext {
			get {
				object obj = ResourceManager.GetObject("neuerLosungstext", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static System.Drawing.Bitmap neuesBild {
			get {
				object obj = ResourceManager.GetObject("neuesBild", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static System.Drawing.Bitmap neuesVerzeichnis {
			get {
				object obj = ResourceManager.GetObject("neuesVerzeichnis", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static System.Drawing.Bitmap ProzessEnde {
			get {
				object obj = ResourceManager.GetObject("ProzessEnde", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static System.Drawing.Bitmap ProzessStart {
			get {
				object obj = ResourceManager.GetObject("ProzessStart", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static System.Drawing.Bitmap ScreenQuest {
			get {
				object obj = ResourceManager.GetObject("ScreenQuest", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static System.Drawing.Bitmap Text {
			get {
				object obj = ResourceManager.GetObject("Text", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static System.Drawing.Bitmap Ueberschrift {
			get {
				object obj = ResourceManager.GetObject("Ueberschrift", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		}
	}
