// Stand-in for the Unity engine's log and application: the log goes to standard error, and
// quitting only raises the quitting event for the program that hosts the scene.
namespace UnityEngine {

	public static class Debug {
		public static void Log (object message){
			System.Console.Error.WriteLine (message);
		}
	}

	public static class Application {
		public static event System.Action quitting;

		public static void Quit (){
			if (quitting != null) {
				quitting ();
			}
		}
	}
}
