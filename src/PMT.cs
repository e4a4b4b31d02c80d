/*
 * Keeps static state reachable without an instance: open and drag flags, a rectangle, sizes and an
 * image.
 */
using UnityEngine;

public partial class PMT : MonoBehaviour
{
	public static float delay = 0;
	public static float widthSize = 300;
	
	public static bool isOpen = false;
	public static bool ifDragged = false;
	public static Rect rect = new Rect(40, 40, 100, 100);


	public static Texture2D Image = null;

	/// <summary>
	/// Multipliers start at 1.
	/// </summary>
	public static int dmgMulti = 1;
	public static int defMulti = 1;
	public static int spdMulti = 1;
}
