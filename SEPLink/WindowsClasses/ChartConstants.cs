namespace CALDEVIA.SEP_HMI.WindowsClasses
{
	/// <summary>
	/// Ids of the chart commands ChartManager.init() adds; MainForm's UserCommand handler acts on 1-4 and 6-13.
	/// PERSIST and SCALE only hold sub-commands (the persist and time-scale menus).
	/// </summary>
	public enum CHART_COMMAND_ID
	{
		OPEN_PLOT					= 1,
		SAVE_LAST_PLOT				= 2,
		EXECUTE_GET_COMMAND			= 3,
		SHOW_CURSOR					= 4,
		PERSIST						= 5,
		PERSIST_NONE				= 6,
		PERSIST_PREVIOUS			= 7,
		PERSIST_LAST_TWO			= 8,
		PERSIST_CLEAR				= 9,
		SCALE_BY_SAMPLES			= 10,
		SCALE_BY_0_5_MILLI_SEC		= 11,
		SCALE_BY_0_0625_MICRO_SEC	= 12,
		EXCEL						= 13,
		SCALE						= 14
	}

	/// <summary>
	/// Commands of SEPLink's own placed on the chart's toolbar. CHART_MNU is the toolbar item that opens the
	/// time-scale menu, so it is the SCALE command, which holds the scale sub-commands.
	/// </summary>
	public enum SEP_LINK_COMMAND_ID
	{
		CHART_MNU = CHART_COMMAND_ID.SCALE
	}

	/// <summary>Pictures of the chart's own toolbar used for Open Plot and Save Last Plot.</summary>
	public enum CHART_BITMAP
	{
		BMP_OPEN = 0,
		BMP_SAVE = 1
	}

	public class Constants
	{
		/// <summary>Positions in the Persist menu.</summary>
		public enum PERSIST_MENU_POSITION
		{
			NONE		= 0,
			PREVIOUS	= 1,
			LAST_TWO	= 2,
			CLEAR		= 3
		}

		/// <summary>Positions in the time-scale menu.</summary>
		public enum SCALE_MENU_POSITION
		{
			SAMPLES		= 0,
			MILLI_SEC	= 1,
			MICRO_SEC	= 2
		}
	}
}
