/*
 * Holds prefab references for a Unity component: a list and flag per instance, plus twenty-six
 * static list-and-flag pairs shared by every instance and visible to code in the same assembly.
 * The static members belong to the type, not to any component, so their values do not depend on
 * which components exist, and Unity does not serialize them. Each bucket A01 to A26 sits beside a
 * bool with the same suffix, in groups of two, four or eight.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Horizon
{
    public class HorizonPrefabList : MonoBehaviour
    {
        /// <summary>
        /// Public, so Unity serializes it and it can be filled in the Inspector; the initializer
        /// gives an empty, non-null list when nothing is assigned.
        /// </summary>
        public List<GameObject> prefabList = new List<GameObject>();
        /// <summary>
        /// Serialized like the list, and false unless set on the component or by code.
        /// </summary>
        public bool objectMode = false;

        /// <summary>
        /// No initializer, so every bucket is null until some code assigns a list; callers must
        /// assign one before adding items.
        /// </summary>
        internal static List<GameObject> PrefabBucketA01,
                                         PrefabBucketA02;
        /// <summary>
        /// Static toggles start false and hold one value shared by all components.
        /// </summary>
        internal static bool PrefabToggleA01 = false,
                             PrefabToggleA02 = false;


        internal static List<GameObject> PrefabBucketA03,
                                         PrefabBucketA04;
        internal static bool PrefabToggleA03 = false,
                             PrefabToggleA04 = false;


        internal static List<GameObject> PrefabBucketA05,
                                         PrefabBucketA06,
                                         PrefabBucketA07,
                                         PrefabBucketA08;
        internal static bool PrefabToggleA05 = false,
                             PrefabToggleA06 = false,
                             PrefabToggleA07 = false,
                             PrefabToggleA08 = false;


        internal static List<GameObject> PrefabBucketA09,
                                         PrefabBucketA10;
        internal static bool PrefabToggleA09 = false,
                             PrefabToggleA10 = false;


        internal static List<GameObject> PrefabBucketA11,
                                         PrefabBucketA12,
                                         PrefabBucketA13,
                                         PrefabBucketA14;
        internal static bool PrefabToggleA11 = false,
                             PrefabToggleA12 = false,
                             PrefabToggleA13 = false,
                             PrefabToggleA14 = false;


        internal static List<GameObject> PrefabBucketA15,
                                         PrefabBucketA16,
                                         PrefabBucketA17,
                                         PrefabBucketA18;
        internal static bool PrefabToggleA15 = false,
                             PrefabToggleA16 = false,
                             PrefabToggleA17 = false,
                             PrefabToggleA18 = false;


        /// <summary>
        /// The largest group: eight buckets, with their eight matching toggles just below.
        /// </summary>
        internal static List<GameObject> PrefabBucketA19,
                                         PrefabBucketA20,
                                         PrefabBucketA21,
                                         PrefabBucketA22,
                                         PrefabBucketA23,
                                         PrefabBucketA24,
                                         PrefabBucketA25,
                                         PrefabBucketA26;
        internal static bool PrefabToggleA19 = false,
                             PrefabToggleA20 = false,
                             PrefabToggleA21 = false,
                             PrefabToggleA22 = false,
                             PrefabToggleA23 = false,
                             PrefabToggleA24 = false,
                             PrefabToggleA25 = false,
                             PrefabToggleA26 = false;

    }
}
