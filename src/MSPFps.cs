using UnityEngine;

/// <summary>
/// One death signal per soldier: isdieN is set when soldier N is hit, and statusN clears it.
/// </summary>
public class MSPFps : MonoBehaviour {
	public static bool isdie2, isdie3, isdie4, isdie5, isdie6, isdie7, isdie8, isdie9, isdie10,
		isdie11, isdie12, isdie13, isdie14, isdie15, isdie16, isdie17, isdie18, isdie19, isdie20,
		isdie21, isdie22, isdie23, isdie24, isdie25, isdie26, isdie27, isdie28, isdie29, isdie30;
}
