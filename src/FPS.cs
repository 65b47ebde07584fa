 /*
  * Three enums backed by int with explicit values; VungleGender.None is -1.
  */
 using UnityEngine;

public enum WaterQuality : int {High=2, Medium=1, Low=0}

public enum VungleAdOrientation : int {AutoRotate=0, MatchVideo=1}

public enum VungleGender : int {None=-1, Male=0, Female=1}
