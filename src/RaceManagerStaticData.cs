using System.Linq;
using UnityEngine;
/// <summary>
/// This class used to represent global data for each game level
/// To use, call these values from anywhere, makes use of static variable
/// </summary>
public static class RaceManagerStaticData{
    /// <summary>
    /// As a static field, this holds one shared selection that any script can read or write.
    /// </summary>
    public static GameObject SelectedCar;	
}
