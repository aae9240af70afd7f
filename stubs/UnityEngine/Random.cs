// Stand-in for the Unity engine's random numbers.
namespace UnityEngine {

	public static class Random {
		private static System.Random generator = new System.Random ();

		public static void InitState (int seed){
			generator = new System.Random (seed);
		}

		// min is included and max excluded; an empty or inverted range gives min.
		public static int Range (int min, int max){
			if (max <= min) {
				return min;
			}
			return generator.Next (min, max);
		}
	}
}
