using System.Windows.Forms;

namespace MibeNia {
	/// <summary>
	/// Implements all functions for a Battery readings + device data static labels, and readings on events
	/// as text boxes or labels.
	/// </summary>
	/// Clase donde se definen los campos de valor de cada dispositivo en el dashboard
	/// Extraida de metodo associated_SetDashboardLabelStringsCBI de dashboard.cs
	/// 
	public partial class DashBoardCBI : DashBoard {

	}
}
