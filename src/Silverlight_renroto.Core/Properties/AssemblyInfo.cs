using System.Resources;
using System.Runtime.InteropServices;

[assembly: NeutralResourcesLanguageAttribute("fr")]

[assembly: ComVisible(false)]
