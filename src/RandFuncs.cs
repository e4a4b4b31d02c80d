using UnityEngine;

public class RandFuncs {
	
	/// <summary>
	/// Fisher-Yates: every order of the array is equally likely.
	/// </summary>
	public static void Shuffle (int[] array) {
		for(int i = array.Length - 1; i > 0; i--){
			int j = Random.Range(0, i + 1);
			int temp = array[i];
			array[i] = array[j];
			array[j] = temp;
		}
	}
}
