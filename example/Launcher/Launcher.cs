// Hands the app's assembly and a data folder (the first argument, else device-data in the current
// folder) to the device in stubs/Android, which starts the app and reads commands from the terminal.
public static class Launcher
{
	public static void Main (string[] args)
	{
		Android.App.Device.Run (typeof (com.VALNOVEL.Android.OBTATIAApplication).Assembly, args.Length > 0 ? args [0] : "device-data");
	}
}
