/*
 * Lazily supplies strings 972 through 1290 of StringTable. Each public static getter reads its own
 * slot of the shared static CachedTexts store and returns it when it is not null. When the slot is
 * null, the getter returns whatever DecodeAndCache produces for the getter's index and two integer
 * literals. Every getter uses one number three times: in its name, as the CachedTexts index and as
 * DecodeAndCache's first argument. Across the 319 getters the calls form one unbroken chain, since
 * each call's second argument equals the previous call's second plus its third, running from 22778
 * at GetString972 to 29184 plus 11 after GetString1290. No getter needs another to run first, so
 * callers may use them in any order.
 */
namespace App.Strings {
    
    internal partial class StringTable {
        
        /// <summary>
        /// GetString972 shows the pattern that every getter below repeats with its own numbers.
        /// CachedTexts[972] is read first, and a non-null string there is returned without reaching
        /// DecodeAndCache. Only a null slot leads to DecodeAndCache(972, 22778, 14), whose return
        /// value goes straight back to the caller. If that value is null, the caller gets null, and
        /// unless the slot has been filled in the meantime the next call runs DecodeAndCache again.
        /// </summary>
        public static string GetString972() {
            // 22778 is the smallest second argument in this file and opens the chain: 22778 + 14 =
            // 22792, exactly the second argument that GetString973 passes.
            return (StringTable.CachedTexts[972] ?? DecodeAndCache(972, 22778, 14));
        }
        
        /// <summary>
        /// No lock guards the slot check or the call here. Two threads that both find
        /// CachedTexts[973] null will each run DecodeAndCache(973, 22792, 14), and each receives
        /// the value its own call returned.
        /// </summary>
        public static string GetString973() {
            return (StringTable.CachedTexts[973] ?? DecodeAndCache(973, 22792, 14));
        }
        
        /// <summary>
        /// The three uses of 974 must agree. Suppose a copy of this getter changed its name and its
        /// DecodeAndCache arguments but still read CachedTexts[974]. It would hand back entry 974's
        /// string as soon as that slot was filled and never reach its own decode.
        /// </summary>
        public static string GetString974() {
            // Editing the 18 alone would break the chain for later getters, because GetString975
            // passes 22824 = 22806 + 18. A change to one third argument has to shift every later
            // second argument by the same amount.
            return (StringTable.CachedTexts[974] ?? DecodeAndCache(974, 22806, 18));
        }
        
        public static string GetString975() {
            return (StringTable.CachedTexts[975] ?? DecodeAndCache(975, 22824, 18));
        }
        
        /// <summary>
        /// GetString976 and GetString977 both pass 12, so their second arguments step 22842, 22854,
        /// and GetString978 picks up at 22866.
        /// </summary>
        public static string GetString976() {
            return (StringTable.CachedTexts[976] ?? DecodeAndCache(976, 22842, 12));
        }
        
        public static string GetString977() {
            return (StringTable.CachedTexts[977] ?? DecodeAndCache(977, 22854, 12));
        }
        
        public static string GetString978() {
            // 20 is the largest third argument among the first seven getters, and it moves the
            // chain from 22866 to 22886 for GetString979.
            return (StringTable.CachedTexts[978] ?? DecodeAndCache(978, 22866, 20));
        }
        
        public static string GetString979() {
            return (StringTable.CachedTexts[979] ?? DecodeAndCache(979, 22886, 17));
        }
        
        /// <summary>
        /// GetString979 through GetString982 each pass 17, so four equal steps carry the second
        /// argument from 22886 to 22886 + 4 × 17 = 22954, the value GetString983 uses.
        /// </summary>
        public static string GetString980() {
            return (StringTable.CachedTexts[980] ?? DecodeAndCache(980, 22903, 17));
        }
        
        public static string GetString981() {
            return (StringTable.CachedTexts[981] ?? DecodeAndCache(981, 22920, 17));
        }
        
        /// <summary>
        /// GetString982 is the fourth 17 in a row. After it the step drops to 12 for GetString983
        /// and GetString984, which pass 22954 and then 22966.
        /// </summary>
        public static string GetString982() {
            return (StringTable.CachedTexts[982] ?? DecodeAndCache(982, 22937, 17));
        }
        
        public static string GetString983() {
            return (StringTable.CachedTexts[983] ?? DecodeAndCache(983, 22954, 12));
        }
        
        public static string GetString984() {
            return (StringTable.CachedTexts[984] ?? DecodeAndCache(984, 22966, 12));
        }
        
        public static string GetString985() {
            // GetString985, GetString986 and GetString987 repeat 18, moving 22978 to 23032 in
            // three steps of 18.
            return (StringTable.CachedTexts[985] ?? DecodeAndCache(985, 22978, 18));
        }
        
        public static string GetString986() {
            return (StringTable.CachedTexts[986] ?? DecodeAndCache(986, 22996, 18));
        }
        
        /// <summary>
        /// 23014 + 18 = 23032 is the last of the three 18s. After it GetString988 passes 17 and
        /// GetString989 passes 10.
        /// </summary>
        public static string GetString987() {
            return (StringTable.CachedTexts[987] ?? DecodeAndCache(987, 23014, 18));
        }
        
        public static string GetString988() {
            return (StringTable.CachedTexts[988] ?? DecodeAndCache(988, 23032, 17));
        }
        
        public static string GetString989() {
            return (StringTable.CachedTexts[989] ?? DecodeAndCache(989, 23049, 10));
        }
        
        /// <summary>
        /// 9 is the smallest third argument up to this getter. GetString990 starts at 23059 and
        /// hands 23068 to GetString991.
        /// </summary>
        public static string GetString990() {
            return (StringTable.CachedTexts[990] ?? DecodeAndCache(990, 23059, 9));
        }
        
        public static string GetString991() {
            return (StringTable.CachedTexts[991] ?? DecodeAndCache(991, 23068, 14));
        }
        
        /// <summary>
        /// 15 here, then 17 and 17 at GetString993 and GetString994, give second arguments 23082,
        /// 23097, 23114 and 23131.
        /// </summary>
        public static string GetString992() {
            return (StringTable.CachedTexts[992] ?? DecodeAndCache(992, 23082, 15));
        }
        
        public static string GetString993() {
            return (StringTable.CachedTexts[993] ?? DecodeAndCache(993, 23097, 17));
        }
        
        public static string GetString994() {
            return (StringTable.CachedTexts[994] ?? DecodeAndCache(994, 23114, 17));
        }
        
        /// <summary>
        /// GetString995 and GetString996 both pass 16, so 23131 + 32 = 23163 at GetString997.
        /// </summary>
        public static string GetString995() {
            return (StringTable.CachedTexts[995] ?? DecodeAndCache(995, 23131, 16));
        }
        
        public static string GetString996() {
            return (StringTable.CachedTexts[996] ?? DecodeAndCache(996, 23147, 16));
        }
        
        /// <summary>
        /// Two 11s start at 23163 and 23174, and then GetString999 passes 17 from 23185.
        /// </summary>
        public static string GetString997() {
            return (StringTable.CachedTexts[997] ?? DecodeAndCache(997, 23163, 11));
        }
        
        public static string GetString998() {
            return (StringTable.CachedTexts[998] ?? DecodeAndCache(998, 23174, 11));
        }
        
        public static string GetString999() {
            return (StringTable.CachedTexts[999] ?? DecodeAndCache(999, 23185, 17));
        }
        
        /// <summary>
        /// Indexes grow past 999 with no change in form. GetString1000 reads CachedTexts[1000] and
        /// passes 1000 first, so the store needs a slot at that index just as it does for the
        /// three-digit ones.
        /// </summary>
        public static string GetString1000() {
            return (StringTable.CachedTexts[1000] ?? DecodeAndCache(1000, 23202, 20));
        }
        
        public static string GetString1001() {
            return (StringTable.CachedTexts[1001] ?? DecodeAndCache(1001, 23222, 20));
        }
        
        /// <summary>
        /// 18 and 17 follow here: 23242 + 18 + 17 = 23277, where the rising run of GetString1004
        /// begins.
        /// </summary>
        public static string GetString1002() {
            return (StringTable.CachedTexts[1002] ?? DecodeAndCache(1002, 23242, 18));
        }
        
        public static string GetString1003() {
            return (StringTable.CachedTexts[1003] ?? DecodeAndCache(1003, 23260, 17));
        }
        
        /// <summary>
        /// GetString1004 starts a run of nine getters whose third arguments rise by 6 each time:
        /// 22, 28, 34, 40, 46, 52, 58, 64, 70. They sum to 414, so the run moves the second
        /// argument from 23277 to 23277 + 414 = 23691, the value GetString1013 passes.
        /// </summary>
        public static string GetString1004() {
            return (StringTable.CachedTexts[1004] ?? DecodeAndCache(1004, 23277, 22));
        }
        
        public static string GetString1005() {
            return (StringTable.CachedTexts[1005] ?? DecodeAndCache(1005, 23299, 28));
        }
        
        public static string GetString1006() {
            return (StringTable.CachedTexts[1006] ?? DecodeAndCache(1006, 23327, 34));
        }
        
        public static string GetString1007() {
            return (StringTable.CachedTexts[1007] ?? DecodeAndCache(1007, 23361, 40));
        }
        
        /// <summary>
        /// As a check in the middle of the run, 23401 + 46 = 23447, which GetString1009 passes. The
        /// step of 6 between third arguments is written out as literals rather than computed, so
        /// each value has to be kept in step by hand.
        /// </summary>
        public static string GetString1008() {
            return (StringTable.CachedTexts[1008] ?? DecodeAndCache(1008, 23401, 46));
        }
        
        public static string GetString1009() {
            return (StringTable.CachedTexts[1009] ?? DecodeAndCache(1009, 23447, 52));
        }
        
        public static string GetString1010() {
            return (StringTable.CachedTexts[1010] ?? DecodeAndCache(1010, 23499, 58));
        }
        
        public static string GetString1011() {
            return (StringTable.CachedTexts[1011] ?? DecodeAndCache(1011, 23557, 64));
        }
        
        public static string GetString1012() {
            return (StringTable.CachedTexts[1012] ?? DecodeAndCache(1012, 23621, 70));
        }
        
        /// <summary>
        /// After the rising run, GetString1013 drops back to 16 and opens a second run: 16, 23, 30,
        /// 50, 56, 62, 68, 73, 78. These nine third arguments add to 456 and take the chain from
        /// 23691 to 24147 at GetString1022.
        /// </summary>
        public static string GetString1013() {
            return (StringTable.CachedTexts[1013] ?? DecodeAndCache(1013, 23691, 16));
        }
        
        /// <summary>
        /// The steps from 16 to 23 and from 23 to 30 are 7, unlike the earlier run's 6. Here 23707
        /// + 23 = 23730.
        /// </summary>
        public static string GetString1014() {
            return (StringTable.CachedTexts[1014] ?? DecodeAndCache(1014, 23707, 23));
        }
        
        public static string GetString1015() {
            return (StringTable.CachedTexts[1015] ?? DecodeAndCache(1015, 23730, 30));
        }
        
        /// <summary>
        /// From 30 the third argument jumps to 50 and then climbs by 6 through 56, 62 and 68, so
        /// 23760 + 50 = 23810.
        /// </summary>
        public static string GetString1016() {
            return (StringTable.CachedTexts[1016] ?? DecodeAndCache(1016, 23760, 50));
        }
        
        public static string GetString1017() {
            return (StringTable.CachedTexts[1017] ?? DecodeAndCache(1017, 23810, 56));
        }
        
        public static string GetString1018() {
            return (StringTable.CachedTexts[1018] ?? DecodeAndCache(1018, 23866, 62));
        }
        
        public static string GetString1019() {
            return (StringTable.CachedTexts[1019] ?? DecodeAndCache(1019, 23928, 68));
        }
        
        /// <summary>
        /// Here the steps narrow from 6 to 5, going 68 to 73 and 73 to 78. The run ends at 24069 +
        /// 78 = 24147, which GetString1022 must pass.
        /// </summary>
        public static string GetString1020() {
            return (StringTable.CachedTexts[1020] ?? DecodeAndCache(1020, 23996, 73));
        }
        
        public static string GetString1021() {
            return (StringTable.CachedTexts[1021] ?? DecodeAndCache(1021, 24069, 78));
        }
        
        /// <summary>
        /// GetString1022 to GetString1025 each pass 12, and four equal steps give 24147 + 48 =
        /// 24195 for GetString1026.
        /// </summary>
        public static string GetString1022() {
            return (StringTable.CachedTexts[1022] ?? DecodeAndCache(1022, 24147, 12));
        }
        
        public static string GetString1023() {
            return (StringTable.CachedTexts[1023] ?? DecodeAndCache(1023, 24159, 12));
        }
        
        public static string GetString1024() {
            return (StringTable.CachedTexts[1024] ?? DecodeAndCache(1024, 24171, 12));
        }
        
        public static string GetString1025() {
            return (StringTable.CachedTexts[1025] ?? DecodeAndCache(1025, 24183, 12));
        }
        
        public static string GetString1026() {
            return (StringTable.CachedTexts[1026] ?? DecodeAndCache(1026, 24195, 17));
        }
        
        public static string GetString1027() {
            return (StringTable.CachedTexts[1027] ?? DecodeAndCache(1027, 24212, 17));
        }
        
        /// <summary>
        /// Pairs of equal third arguments recur here, 17, 17 and then 16, 16. Second arguments move
        /// in matched steps: 24195, 24212, 24229, 24245, 24261.
        /// </summary>
        public static string GetString1028() {
            return (StringTable.CachedTexts[1028] ?? DecodeAndCache(1028, 24229, 16));
        }
        
        public static string GetString1029() {
            return (StringTable.CachedTexts[1029] ?? DecodeAndCache(1029, 24245, 16));
        }
        
        /// <summary>
        /// GetString1030 to GetString1034 pass 14, 13, 15, 15 and 14, which add up to 71 and take
        /// 24261 to 24332.
        /// </summary>
        public static string GetString1030() {
            return (StringTable.CachedTexts[1030] ?? DecodeAndCache(1030, 24261, 14));
        }
        
        public static string GetString1031() {
            return (StringTable.CachedTexts[1031] ?? DecodeAndCache(1031, 24275, 13));
        }
        
        public static string GetString1032() {
            return (StringTable.CachedTexts[1032] ?? DecodeAndCache(1032, 24288, 15));
        }
        
        public static string GetString1033() {
            return (StringTable.CachedTexts[1033] ?? DecodeAndCache(1033, 24303, 15));
        }
        
        public static string GetString1034() {
            return (StringTable.CachedTexts[1034] ?? DecodeAndCache(1034, 24318, 14));
        }
        
        /// <summary>
        /// GetString1035 and GetString1036 both pass 9, and GetString1037 passes 10. So 24332 + 9 +
        /// 9 + 10 = 24360 reaches GetString1038.
        /// </summary>
        public static string GetString1035() {
            return (StringTable.CachedTexts[1035] ?? DecodeAndCache(1035, 24332, 9));
        }
        
        public static string GetString1036() {
            return (StringTable.CachedTexts[1036] ?? DecodeAndCache(1036, 24341, 9));
        }
        
        public static string GetString1037() {
            return (StringTable.CachedTexts[1037] ?? DecodeAndCache(1037, 24350, 10));
        }
        
        /// <summary>
        /// 16 and then 17 follow here, and the same 16, 17 pair reappears at GetString1096 and
        /// GetString1097.
        /// </summary>
        public static string GetString1038() {
            return (StringTable.CachedTexts[1038] ?? DecodeAndCache(1038, 24360, 16));
        }
        
        public static string GetString1039() {
            return (StringTable.CachedTexts[1039] ?? DecodeAndCache(1039, 24376, 17));
        }
        
        /// <summary>
        /// Four getters in a row, GetString1040 through GetString1043, pass 13, so 24393 grows by
        /// 52 to 24445 at GetString1044.
        /// </summary>
        public static string GetString1040() {
            return (StringTable.CachedTexts[1040] ?? DecodeAndCache(1040, 24393, 13));
        }
        
        public static string GetString1041() {
            return (StringTable.CachedTexts[1041] ?? DecodeAndCache(1041, 24406, 13));
        }
        
        public static string GetString1042() {
            return (StringTable.CachedTexts[1042] ?? DecodeAndCache(1042, 24419, 13));
        }
        
        public static string GetString1043() {
            return (StringTable.CachedTexts[1043] ?? DecodeAndCache(1043, 24432, 13));
        }
        
        /// <summary>
        /// GetString1044 to GetString1047 alternate third arguments 10, 11, 10, 11, moving 24445 to
        /// 24487. The same alternation appears again at GetString1103 to GetString1106.
        /// </summary>
        public static string GetString1044() {
            return (StringTable.CachedTexts[1044] ?? DecodeAndCache(1044, 24445, 10));
        }
        
        public static string GetString1045() {
            return (StringTable.CachedTexts[1045] ?? DecodeAndCache(1045, 24455, 11));
        }
        
        public static string GetString1046() {
            return (StringTable.CachedTexts[1046] ?? DecodeAndCache(1046, 24466, 10));
        }
        
        public static string GetString1047() {
            return (StringTable.CachedTexts[1047] ?? DecodeAndCache(1047, 24476, 11));
        }
        
        /// <summary>
        /// 19 and then 16 follow here: 24487 + 19 = 24506, and 24506 + 16 = 24522.
        /// </summary>
        public static string GetString1048() {
            return (StringTable.CachedTexts[1048] ?? DecodeAndCache(1048, 24487, 19));
        }
        
        public static string GetString1049() {
            return (StringTable.CachedTexts[1049] ?? DecodeAndCache(1049, 24506, 16));
        }
        
        /// <summary>
        /// GetString1050 passes 8, the smallest third argument up to this point, and 24522 + 8 =
        /// 24530 is GetString1051's second argument.
        /// </summary>
        public static string GetString1050() {
            return (StringTable.CachedTexts[1050] ?? DecodeAndCache(1050, 24522, 8));
        }
        
        public static string GetString1051() {
            return (StringTable.CachedTexts[1051] ?? DecodeAndCache(1051, 24530, 12));
        }
        
        /// <summary>
        /// GetString1052 to GetString1055 pass 14, 9, 15 and 9, giving second arguments 24542,
        /// 24556, 24565, 24580 and 24589.
        /// </summary>
        public static string GetString1052() {
            return (StringTable.CachedTexts[1052] ?? DecodeAndCache(1052, 24542, 14));
        }
        
        public static string GetString1053() {
            return (StringTable.CachedTexts[1053] ?? DecodeAndCache(1053, 24556, 9));
        }
        
        public static string GetString1054() {
            return (StringTable.CachedTexts[1054] ?? DecodeAndCache(1054, 24565, 15));
        }
        
        public static string GetString1055() {
            return (StringTable.CachedTexts[1055] ?? DecodeAndCache(1055, 24580, 9));
        }
        
        /// <summary>
        /// Two 12s and then two 15s follow: 24589 + 24 + 30 = 24643 at GetString1060.
        /// </summary>
        public static string GetString1056() {
            return (StringTable.CachedTexts[1056] ?? DecodeAndCache(1056, 24589, 12));
        }
        
        public static string GetString1057() {
            return (StringTable.CachedTexts[1057] ?? DecodeAndCache(1057, 24601, 12));
        }
        
        public static string GetString1058() {
            return (StringTable.CachedTexts[1058] ?? DecodeAndCache(1058, 24613, 15));
        }
        
        public static string GetString1059() {
            return (StringTable.CachedTexts[1059] ?? DecodeAndCache(1059, 24628, 15));
        }
        
        /// <summary>
        /// 12, 13 and 12 follow here, giving 24643, 24655, 24668 and then 24680 for GetString1063.
        /// </summary>
        public static string GetString1060() {
            return (StringTable.CachedTexts[1060] ?? DecodeAndCache(1060, 24643, 12));
        }
        
        public static string GetString1061() {
            return (StringTable.CachedTexts[1061] ?? DecodeAndCache(1061, 24655, 13));
        }
        
        public static string GetString1062() {
            return (StringTable.CachedTexts[1062] ?? DecodeAndCache(1062, 24668, 12));
        }
        
        /// <summary>
        /// GetString1063 to GetString1066 pass 20, 19, 20 and 20, so 24680 advances by 79 to 24759
        /// for GetString1067.
        /// </summary>
        public static string GetString1063() {
            return (StringTable.CachedTexts[1063] ?? DecodeAndCache(1063, 24680, 20));
        }
        
        public static string GetString1064() {
            return (StringTable.CachedTexts[1064] ?? DecodeAndCache(1064, 24700, 19));
        }
        
        public static string GetString1065() {
            return (StringTable.CachedTexts[1065] ?? DecodeAndCache(1065, 24719, 20));
        }
        
        public static string GetString1066() {
            return (StringTable.CachedTexts[1066] ?? DecodeAndCache(1066, 24739, 20));
        }
        
        /// <summary>
        /// GetString1067 to GetString1070 pass 9, 9, 10 and 10, so 24759 + 38 = 24797.
        /// GetString1130 to GetString1133 repeat the same four values from 26200.
        /// </summary>
        public static string GetString1067() {
            return (StringTable.CachedTexts[1067] ?? DecodeAndCache(1067, 24759, 9));
        }
        
        public static string GetString1068() {
            return (StringTable.CachedTexts[1068] ?? DecodeAndCache(1068, 24768, 9));
        }
        
        public static string GetString1069() {
            return (StringTable.CachedTexts[1069] ?? DecodeAndCache(1069, 24777, 10));
        }
        
        public static string GetString1070() {
            return (StringTable.CachedTexts[1070] ?? DecodeAndCache(1070, 24787, 10));
        }
        
        /// <summary>
        /// Two 15s start at 24797 and 24812, and then GetString1073 opens the second rising run at
        /// 24827.
        /// </summary>
        public static string GetString1071() {
            return (StringTable.CachedTexts[1071] ?? DecodeAndCache(1071, 24797, 15));
        }
        
        public static string GetString1072() {
            return (StringTable.CachedTexts[1072] ?? DecodeAndCache(1072, 24812, 15));
        }
        
        /// <summary>
        /// GetString1073 to GetString1081 pass the same nine third arguments as GetString1004 to
        /// GetString1012, 22 up to 70 in steps of 6. Each second argument in this run is 1550 more
        /// than its counterpart there, for example 24827 − 23277 = 1550. The run again adds 414 and
        /// ends at 25241.
        /// </summary>
        public static string GetString1073() {
            return (StringTable.CachedTexts[1073] ?? DecodeAndCache(1073, 24827, 22));
        }
        
        public static string GetString1074() {
            return (StringTable.CachedTexts[1074] ?? DecodeAndCache(1074, 24849, 28));
        }
        
        public static string GetString1075() {
            return (StringTable.CachedTexts[1075] ?? DecodeAndCache(1075, 24877, 34));
        }
        
        public static string GetString1076() {
            return (StringTable.CachedTexts[1076] ?? DecodeAndCache(1076, 24911, 40));
        }
        
        public static string GetString1077() {
            return (StringTable.CachedTexts[1077] ?? DecodeAndCache(1077, 24951, 46));
        }
        
        public static string GetString1078() {
            return (StringTable.CachedTexts[1078] ?? DecodeAndCache(1078, 24997, 52));
        }
        
        public static string GetString1079() {
            return (StringTable.CachedTexts[1079] ?? DecodeAndCache(1079, 25049, 58));
        }
        
        /// <summary>
        /// 64 comes here and 70 next: 25107 + 64 = 25171, and 25171 + 70 = 25241 ends the run.
        /// </summary>
        public static string GetString1080() {
            return (StringTable.CachedTexts[1080] ?? DecodeAndCache(1080, 25107, 64));
        }
        
        public static string GetString1081() {
            return (StringTable.CachedTexts[1081] ?? DecodeAndCache(1081, 25171, 70));
        }
        
        /// <summary>
        /// GetString1082 to GetString1090 mirror GetString1013 to GetString1021 with 16, 23, 30,
        /// 50, 56, 62, 68, 73, 78, adding 456 to move 25241 to 25697. The offset between
        /// counterparts stays 1550 here as well: 25241 − 23691 = 1550.
        /// </summary>
        public static string GetString1082() {
            return (StringTable.CachedTexts[1082] ?? DecodeAndCache(1082, 25241, 16));
        }
        
        public static string GetString1083() {
            return (StringTable.CachedTexts[1083] ?? DecodeAndCache(1083, 25257, 23));
        }
        
        public static string GetString1084() {
            return (StringTable.CachedTexts[1084] ?? DecodeAndCache(1084, 25280, 30));
        }
        
        public static string GetString1085() {
            return (StringTable.CachedTexts[1085] ?? DecodeAndCache(1085, 25310, 50));
        }
        
        public static string GetString1086() {
            return (StringTable.CachedTexts[1086] ?? DecodeAndCache(1086, 25360, 56));
        }
        
        public static string GetString1087() {
            return (StringTable.CachedTexts[1087] ?? DecodeAndCache(1087, 25416, 62));
        }
        
        public static string GetString1088() {
            return (StringTable.CachedTexts[1088] ?? DecodeAndCache(1088, 25478, 68));
        }
        
        /// <summary>
        /// 73 and 78 close this run as they closed its counterpart: 25546 + 73 = 25619, and 25619 +
        /// 78 = 25697.
        /// </summary>
        public static string GetString1089() {
            return (StringTable.CachedTexts[1089] ?? DecodeAndCache(1089, 25546, 73));
        }
        
        public static string GetString1090() {
            return (StringTable.CachedTexts[1090] ?? DecodeAndCache(1090, 25619, 78));
        }
        
        /// <summary>
        /// GetString1091 passes 13 and GetString1092 passes 17, taking 25697 to 25727. Then the 9,
        /// 9, 10 pattern first seen at GetString1035 returns.
        /// </summary>
        public static string GetString1091() {
            return (StringTable.CachedTexts[1091] ?? DecodeAndCache(1091, 25697, 13));
        }
        
        public static string GetString1092() {
            return (StringTable.CachedTexts[1092] ?? DecodeAndCache(1092, 25710, 17));
        }
        
        public static string GetString1093() {
            return (StringTable.CachedTexts[1093] ?? DecodeAndCache(1093, 25727, 9));
        }
        
        public static string GetString1094() {
            return (StringTable.CachedTexts[1094] ?? DecodeAndCache(1094, 25736, 9));
        }
        
        public static string GetString1095() {
            return (StringTable.CachedTexts[1095] ?? DecodeAndCache(1095, 25745, 10));
        }
        
        public static string GetString1096() {
            return (StringTable.CachedTexts[1096] ?? DecodeAndCache(1096, 25755, 16));
        }
        
        public static string GetString1097() {
            return (StringTable.CachedTexts[1097] ?? DecodeAndCache(1097, 25771, 17));
        }
        
        /// <summary>
        /// GetString1098 to GetString1101 pass 13 four times, so 25788 + 52 = 25840, matching the
        /// four 13s at GetString1040 to GetString1043.
        /// </summary>
        public static string GetString1098() {
            return (StringTable.CachedTexts[1098] ?? DecodeAndCache(1098, 25788, 13));
        }
        
        public static string GetString1099() {
            return (StringTable.CachedTexts[1099] ?? DecodeAndCache(1099, 25801, 13));
        }
        
        public static string GetString1100() {
            return (StringTable.CachedTexts[1100] ?? DecodeAndCache(1100, 25814, 13));
        }
        
        public static string GetString1101() {
            return (StringTable.CachedTexts[1101] ?? DecodeAndCache(1101, 25827, 13));
        }
        
        /// <summary>
        /// 25840 + 14 = 25854 here. That is where the 10, 11, 10, 11 alternation of GetString1103
        /// to GetString1106 starts, adding 42 to reach 25896.
        /// </summary>
        public static string GetString1102() {
            return (StringTable.CachedTexts[1102] ?? DecodeAndCache(1102, 25840, 14));
        }
        
        public static string GetString1103() {
            return (StringTable.CachedTexts[1103] ?? DecodeAndCache(1103, 25854, 10));
        }
        
        public static string GetString1104() {
            return (StringTable.CachedTexts[1104] ?? DecodeAndCache(1104, 25864, 11));
        }
        
        public static string GetString1105() {
            return (StringTable.CachedTexts[1105] ?? DecodeAndCache(1105, 25875, 10));
        }
        
        public static string GetString1106() {
            return (StringTable.CachedTexts[1106] ?? DecodeAndCache(1106, 25885, 11));
        }
        
        public static string GetString1107() {
            return (StringTable.CachedTexts[1107] ?? DecodeAndCache(1107, 25896, 16));
        }
        
        /// <summary>
        /// 8 appears again, as at GetString1050, and 25912 + 8 = 25920 reaches GetString1109.
        /// </summary>
        public static string GetString1108() {
            return (StringTable.CachedTexts[1108] ?? DecodeAndCache(1108, 25912, 8));
        }
        
        public static string GetString1109() {
            return (StringTable.CachedTexts[1109] ?? DecodeAndCache(1109, 25920, 13));
        }
        
        /// <summary>
        /// 15, 15 and then 16, 16 give second arguments 25933, 25948, 25963, 25979 and 25995.
        /// </summary>
        public static string GetString1110() {
            return (StringTable.CachedTexts[1110] ?? DecodeAndCache(1110, 25933, 15));
        }
        
        public static string GetString1111() {
            return (StringTable.CachedTexts[1111] ?? DecodeAndCache(1111, 25948, 15));
        }
        
        /// <summary>
        /// Two pairs, 16, 16 and then 17, 17, carry 25963 to 25963 + 66 = 26029 for GetString1116.
        /// </summary>
        public static string GetString1112() {
            return (StringTable.CachedTexts[1112] ?? DecodeAndCache(1112, 25963, 16));
        }
        
        public static string GetString1113() {
            return (StringTable.CachedTexts[1113] ?? DecodeAndCache(1113, 25979, 16));
        }
        
        public static string GetString1114() {
            return (StringTable.CachedTexts[1114] ?? DecodeAndCache(1114, 25995, 17));
        }
        
        public static string GetString1115() {
            return (StringTable.CachedTexts[1115] ?? DecodeAndCache(1115, 26012, 17));
        }
        
        /// <summary>
        /// Three 12s give 26029, 26041 and 26053, and then 26065 for GetString1119, which passes
        /// 14.
        /// </summary>
        public static string GetString1116() {
            return (StringTable.CachedTexts[1116] ?? DecodeAndCache(1116, 26029, 12));
        }
        
        public static string GetString1117() {
            return (StringTable.CachedTexts[1117] ?? DecodeAndCache(1117, 26041, 12));
        }
        
        public static string GetString1118() {
            return (StringTable.CachedTexts[1118] ?? DecodeAndCache(1118, 26053, 12));
        }
        
        /// <summary>
        /// 14 comes here and then two 9s: 26065 + 14 = 26079, followed by 26088 and 26097.
        /// </summary>
        public static string GetString1119() {
            return (StringTable.CachedTexts[1119] ?? DecodeAndCache(1119, 26065, 14));
        }
        
        public static string GetString1120() {
            return (StringTable.CachedTexts[1120] ?? DecodeAndCache(1120, 26079, 9));
        }
        
        public static string GetString1121() {
            return (StringTable.CachedTexts[1121] ?? DecodeAndCache(1121, 26088, 9));
        }
        
        /// <summary>
        /// GetString1122 to GetString1125 each pass 12, so 26097 + 48 = 26145.
        /// </summary>
        public static string GetString1122() {
            return (StringTable.CachedTexts[1122] ?? DecodeAndCache(1122, 26097, 12));
        }
        
        public static string GetString1123() {
            return (StringTable.CachedTexts[1123] ?? DecodeAndCache(1123, 26109, 12));
        }
        
        public static string GetString1124() {
            return (StringTable.CachedTexts[1124] ?? DecodeAndCache(1124, 26121, 12));
        }
        
        public static string GetString1125() {
            return (StringTable.CachedTexts[1125] ?? DecodeAndCache(1125, 26133, 12));
        }
        
        /// <summary>
        /// 15, 15 and then 12 and 13 give second arguments 26145, 26160, 26175, 26187 and 26200.
        /// </summary>
        public static string GetString1126() {
            return (StringTable.CachedTexts[1126] ?? DecodeAndCache(1126, 26145, 15));
        }
        
        public static string GetString1127() {
            return (StringTable.CachedTexts[1127] ?? DecodeAndCache(1127, 26160, 15));
        }
        
        public static string GetString1128() {
            return (StringTable.CachedTexts[1128] ?? DecodeAndCache(1128, 26175, 12));
        }
        
        public static string GetString1129() {
            return (StringTable.CachedTexts[1129] ?? DecodeAndCache(1129, 26187, 13));
        }
        
        public static string GetString1130() {
            return (StringTable.CachedTexts[1130] ?? DecodeAndCache(1130, 26200, 9));
        }
        
        public static string GetString1131() {
            return (StringTable.CachedTexts[1131] ?? DecodeAndCache(1131, 26209, 9));
        }
        
        public static string GetString1132() {
            return (StringTable.CachedTexts[1132] ?? DecodeAndCache(1132, 26218, 10));
        }
        
        public static string GetString1133() {
            return (StringTable.CachedTexts[1133] ?? DecodeAndCache(1133, 26228, 10));
        }
        
        /// <summary>
        /// 15 sits between the 9, 9, 10, 10 group and the 19, 19, 20, 20 group: 26238 + 15 = 26253.
        /// </summary>
        public static string GetString1134() {
            return (StringTable.CachedTexts[1134] ?? DecodeAndCache(1134, 26238, 15));
        }
        
        /// <summary>
        /// GetString1135 to GetString1138 pass 19, 19, 20 and 20, adding 78 to reach 26331 at
        /// GetString1139.
        /// </summary>
        public static string GetString1135() {
            return (StringTable.CachedTexts[1135] ?? DecodeAndCache(1135, 26253, 19));
        }
        
        public static string GetString1136() {
            return (StringTable.CachedTexts[1136] ?? DecodeAndCache(1136, 26272, 19));
        }
        
        public static string GetString1137() {
            return (StringTable.CachedTexts[1137] ?? DecodeAndCache(1137, 26291, 20));
        }
        
        public static string GetString1138() {
            return (StringTable.CachedTexts[1138] ?? DecodeAndCache(1138, 26311, 20));
        }
        
        public static string GetString1139() {
            return (StringTable.CachedTexts[1139] ?? DecodeAndCache(1139, 26331, 15));
        }
        
        /// <summary>
        /// GetString1140 passes 3, far below the values before it. The chain still holds: 26346 + 3
        /// = 26349 for GetString1141.
        /// </summary>
        public static string GetString1140() {
            return (StringTable.CachedTexts[1140] ?? DecodeAndCache(1140, 26346, 3));
        }
        
        /// <summary>
        /// 5 appears here and in GetString1142, and then 8, giving 26349, 26354, 26359 and 26367.
        /// </summary>
        public static string GetString1141() {
            return (StringTable.CachedTexts[1141] ?? DecodeAndCache(1141, 26349, 5));
        }
        
        public static string GetString1142() {
            return (StringTable.CachedTexts[1142] ?? DecodeAndCache(1142, 26354, 5));
        }
        
        public static string GetString1143() {
            return (StringTable.CachedTexts[1143] ?? DecodeAndCache(1143, 26359, 8));
        }
        
        /// <summary>
        /// GetString1144 passes 1, the smallest third argument in this file, so its second argument
        /// and GetString1145's differ by one: 26367 and 26368. GetString1221 is the only other
        /// getter that passes 1.
        /// </summary>
        public static string GetString1144() {
            return (StringTable.CachedTexts[1144] ?? DecodeAndCache(1144, 26367, 1));
        }
        
        public static string GetString1145() {
            return (StringTable.CachedTexts[1145] ?? DecodeAndCache(1145, 26368, 13));
        }
        
        public static string GetString1146() {
            return (StringTable.CachedTexts[1146] ?? DecodeAndCache(1146, 26381, 7));
        }
        
        public static string GetString1147() {
            return (StringTable.CachedTexts[1147] ?? DecodeAndCache(1147, 26388, 9));
        }
        
        /// <summary>
        /// 13 and then 6 follow: 26397 + 13 = 26410, and 26410 + 6 = 26416, where GetString1150's
        /// 54 begins.
        /// </summary>
        public static string GetString1148() {
            return (StringTable.CachedTexts[1148] ?? DecodeAndCache(1148, 26397, 13));
        }
        
        public static string GetString1149() {
            return (StringTable.CachedTexts[1149] ?? DecodeAndCache(1149, 26410, 6));
        }
        
        /// <summary>
        /// 54 here and at GetString1158 stands out among short neighbours, and 26416 + 54 = 26470
        /// for GetString1151.
        /// </summary>
        public static string GetString1150() {
            return (StringTable.CachedTexts[1150] ?? DecodeAndCache(1150, 26416, 54));
        }
        
        public static string GetString1151() {
            return (StringTable.CachedTexts[1151] ?? DecodeAndCache(1151, 26470, 4));
        }
        
        public static string GetString1152() {
            return (StringTable.CachedTexts[1152] ?? DecodeAndCache(1152, 26474, 10));
        }
        
        /// <summary>
        /// 13, 6 and then three 4s give 26484, 26497, 26503, and 26515 after the 4s.
        /// </summary>
        public static string GetString1153() {
            return (StringTable.CachedTexts[1153] ?? DecodeAndCache(1153, 26484, 13));
        }
        
        public static string GetString1154() {
            return (StringTable.CachedTexts[1154] ?? DecodeAndCache(1154, 26497, 6));
        }
        
        /// <summary>
        /// GetString1155 to GetString1157 each pass 4, so 26503 + 12 = 26515, GetString1158's
        /// second argument.
        /// </summary>
        public static string GetString1155() {
            return (StringTable.CachedTexts[1155] ?? DecodeAndCache(1155, 26503, 4));
        }
        
        public static string GetString1156() {
            return (StringTable.CachedTexts[1156] ?? DecodeAndCache(1156, 26507, 4));
        }
        
        public static string GetString1157() {
            return (StringTable.CachedTexts[1157] ?? DecodeAndCache(1157, 26511, 4));
        }
        
        /// <summary>
        /// This is the second 54: 26515 + 54 = 26569, where GetString1159 starts.
        /// </summary>
        public static string GetString1158() {
            return (StringTable.CachedTexts[1158] ?? DecodeAndCache(1158, 26515, 54));
        }
        
        public static string GetString1159() {
            return (StringTable.CachedTexts[1159] ?? DecodeAndCache(1159, 26569, 8));
        }
        
        public static string GetString1160() {
            return (StringTable.CachedTexts[1160] ?? DecodeAndCache(1160, 26577, 4));
        }
        
        public static string GetString1161() {
            return (StringTable.CachedTexts[1161] ?? DecodeAndCache(1161, 26581, 12));
        }
        
        /// <summary>
        /// 6, then 17, then 4 give 26593, 26599, 26616 and 26620.
        /// </summary>
        public static string GetString1162() {
            return (StringTable.CachedTexts[1162] ?? DecodeAndCache(1162, 26593, 6));
        }
        
        public static string GetString1163() {
            return (StringTable.CachedTexts[1163] ?? DecodeAndCache(1163, 26599, 17));
        }
        
        public static string GetString1164() {
            return (StringTable.CachedTexts[1164] ?? DecodeAndCache(1164, 26616, 4));
        }
        
        /// <summary>
        /// 24 sits between the short neighbours 4 and 13, and 26620 + 24 = 26644 for GetString1166.
        /// </summary>
        public static string GetString1165() {
            return (StringTable.CachedTexts[1165] ?? DecodeAndCache(1165, 26620, 24));
        }
        
        public static string GetString1166() {
            return (StringTable.CachedTexts[1166] ?? DecodeAndCache(1166, 26644, 13));
        }
        
        public static string GetString1167() {
            return (StringTable.CachedTexts[1167] ?? DecodeAndCache(1167, 26657, 11));
        }
        
        /// <summary>
        /// 20 here leads into the long run: 26668 + 20 = 26688, GetString1169's second argument.
        /// </summary>
        public static string GetString1168() {
            return (StringTable.CachedTexts[1168] ?? DecodeAndCache(1168, 26668, 20));
        }
        
        /// <summary>
        /// GetString1169 starts the run with this file's largest third arguments, 125 here and
        /// again at GetString1171 and GetString1174. The eleven values from GetString1169 to
        /// GetString1179 add up to 1041, so the chain jumps from 26688 to 27729 at GetString1180.
        /// </summary>
        public static string GetString1169() {
            return (StringTable.CachedTexts[1169] ?? DecodeAndCache(1169, 26688, 125));
        }
        
        public static string GetString1170() {
            return (StringTable.CachedTexts[1170] ?? DecodeAndCache(1170, 26813, 98));
        }
        
        /// <summary>
        /// 26911 + 125 = 27036 is passed by GetString1172. The repeated 125 is a separate literal
        /// in each getter, so each copy must be edited on its own.
        /// </summary>
        public static string GetString1171() {
            return (StringTable.CachedTexts[1171] ?? DecodeAndCache(1171, 26911, 125));
        }
        
        public static string GetString1172() {
            return (StringTable.CachedTexts[1172] ?? DecodeAndCache(1172, 27036, 106));
        }
        
        public static string GetString1173() {
            return (StringTable.CachedTexts[1173] ?? DecodeAndCache(1173, 27142, 103));
        }
        
        /// <summary>
        /// This is the third 125 of the run: 27245 + 125 = 27370, after which 74, 93, 86, 62 and 44
        /// follow.
        /// </summary>
        public static string GetString1174() {
            return (StringTable.CachedTexts[1174] ?? DecodeAndCache(1174, 27245, 125));
        }
        
        public static string GetString1175() {
            return (StringTable.CachedTexts[1175] ?? DecodeAndCache(1175, 27370, 74));
        }
        
        public static string GetString1176() {
            return (StringTable.CachedTexts[1176] ?? DecodeAndCache(1176, 27444, 93));
        }
        
        public static string GetString1177() {
            return (StringTable.CachedTexts[1177] ?? DecodeAndCache(1177, 27537, 86));
        }
        
        public static string GetString1178() {
            return (StringTable.CachedTexts[1178] ?? DecodeAndCache(1178, 27623, 62));
        }
        
        /// <summary>
        /// GetString1179 closes the long run with 44, and after it the third arguments fall back to
        /// 5 and 4.
        /// </summary>
        public static string GetString1179() {
            return (StringTable.CachedTexts[1179] ?? DecodeAndCache(1179, 27685, 44));
        }
        
        public static string GetString1180() {
            return (StringTable.CachedTexts[1180] ?? DecodeAndCache(1180, 27729, 5));
        }
        
        /// <summary>
        /// GetString1181 and GetString1182 both pass 4, giving 27734, 27738 and 27742.
        /// </summary>
        public static string GetString1181() {
            return (StringTable.CachedTexts[1181] ?? DecodeAndCache(1181, 27734, 4));
        }
        
        public static string GetString1182() {
            return (StringTable.CachedTexts[1182] ?? DecodeAndCache(1182, 27738, 4));
        }
        
        public static string GetString1183() {
            return (StringTable.CachedTexts[1183] ?? DecodeAndCache(1183, 27742, 17));
        }
        
        public static string GetString1184() {
            return (StringTable.CachedTexts[1184] ?? DecodeAndCache(1184, 27759, 14));
        }
        
        /// <summary>
        /// GetString1185 to GetString1189 pass 14, 12, 11, 8 and 11, which add 56, so 27773 becomes
        /// 27829.
        /// </summary>
        public static string GetString1185() {
            return (StringTable.CachedTexts[1185] ?? DecodeAndCache(1185, 27773, 14));
        }
        
        public static string GetString1186() {
            return (StringTable.CachedTexts[1186] ?? DecodeAndCache(1186, 27787, 12));
        }
        
        public static string GetString1187() {
            return (StringTable.CachedTexts[1187] ?? DecodeAndCache(1187, 27799, 11));
        }
        
        public static string GetString1188() {
            return (StringTable.CachedTexts[1188] ?? DecodeAndCache(1188, 27810, 8));
        }
        
        public static string GetString1189() {
            return (StringTable.CachedTexts[1189] ?? DecodeAndCache(1189, 27818, 11));
        }
        
        public static string GetString1190() {
            return (StringTable.CachedTexts[1190] ?? DecodeAndCache(1190, 27829, 10));
        }
        
        /// <summary>
        /// 11, 13 and 12 give 27839, 27850 and 27863, and then the four 6s start from 27875.
        /// </summary>
        public static string GetString1191() {
            return (StringTable.CachedTexts[1191] ?? DecodeAndCache(1191, 27839, 11));
        }
        
        public static string GetString1192() {
            return (StringTable.CachedTexts[1192] ?? DecodeAndCache(1192, 27850, 13));
        }
        
        public static string GetString1193() {
            return (StringTable.CachedTexts[1193] ?? DecodeAndCache(1193, 27863, 12));
        }
        
        /// <summary>
        /// GetString1194 to GetString1197 pass 6 four times, moving 27875 by 24 to 27899 for
        /// GetString1198.
        /// </summary>
        public static string GetString1194() {
            return (StringTable.CachedTexts[1194] ?? DecodeAndCache(1194, 27875, 6));
        }
        
        public static string GetString1195() {
            return (StringTable.CachedTexts[1195] ?? DecodeAndCache(1195, 27881, 6));
        }
        
        public static string GetString1196() {
            return (StringTable.CachedTexts[1196] ?? DecodeAndCache(1196, 27887, 6));
        }
        
        public static string GetString1197() {
            return (StringTable.CachedTexts[1197] ?? DecodeAndCache(1197, 27893, 6));
        }
        
        public static string GetString1198() {
            return (StringTable.CachedTexts[1198] ?? DecodeAndCache(1198, 27899, 7));
        }
        
        /// <summary>
        /// 9, 12 and 10 follow GetString1198's 7, giving 27906, 27915, 27927 and 27937.
        /// </summary>
        public static string GetString1199() {
            return (StringTable.CachedTexts[1199] ?? DecodeAndCache(1199, 27906, 9));
        }
        
        public static string GetString1200() {
            return (StringTable.CachedTexts[1200] ?? DecodeAndCache(1200, 27915, 12));
        }
        
        public static string GetString1201() {
            return (StringTable.CachedTexts[1201] ?? DecodeAndCache(1201, 27927, 10));
        }
        
        /// <summary>
        /// A pair of 17s at 27937 and 27954 leads to 27971 for GetString1204.
        /// </summary>
        public static string GetString1202() {
            return (StringTable.CachedTexts[1202] ?? DecodeAndCache(1202, 27937, 17));
        }
        
        public static string GetString1203() {
            return (StringTable.CachedTexts[1203] ?? DecodeAndCache(1203, 27954, 17));
        }
        
        public static string GetString1204() {
            return (StringTable.CachedTexts[1204] ?? DecodeAndCache(1204, 27971, 10));
        }
        
        /// <summary>
        /// 6, 12, 13 and then 23 give 27981, 27987, 27999 and 28012.
        /// </summary>
        public static string GetString1205() {
            return (StringTable.CachedTexts[1205] ?? DecodeAndCache(1205, 27981, 6));
        }
        
        public static string GetString1206() {
            return (StringTable.CachedTexts[1206] ?? DecodeAndCache(1206, 27987, 12));
        }
        
        public static string GetString1207() {
            return (StringTable.CachedTexts[1207] ?? DecodeAndCache(1207, 27999, 13));
        }
        
        /// <summary>
        /// 23 here takes 28012 to 28035 for GetString1209.
        /// </summary>
        public static string GetString1208() {
            return (StringTable.CachedTexts[1208] ?? DecodeAndCache(1208, 28012, 23));
        }
        
        public static string GetString1209() {
            return (StringTable.CachedTexts[1209] ?? DecodeAndCache(1209, 28035, 12));
        }
        
        public static string GetString1210() {
            return (StringTable.CachedTexts[1210] ?? DecodeAndCache(1210, 28047, 20));
        }
        
        public static string GetString1211() {
            return (StringTable.CachedTexts[1211] ?? DecodeAndCache(1211, 28067, 12));
        }
        
        public static string GetString1212() {
            return (StringTable.CachedTexts[1212] ?? DecodeAndCache(1212, 28079, 14));
        }
        
        /// <summary>
        /// 7, 9 and 7 give 28093, 28100 and 28109, and then 28116 follows with 16.
        /// </summary>
        public static string GetString1213() {
            return (StringTable.CachedTexts[1213] ?? DecodeAndCache(1213, 28093, 7));
        }
        
        public static string GetString1214() {
            return (StringTable.CachedTexts[1214] ?? DecodeAndCache(1214, 28100, 9));
        }
        
        public static string GetString1215() {
            return (StringTable.CachedTexts[1215] ?? DecodeAndCache(1215, 28109, 7));
        }
        
        public static string GetString1216() {
            return (StringTable.CachedTexts[1216] ?? DecodeAndCache(1216, 28116, 16));
        }
        
        public static string GetString1217() {
            return (StringTable.CachedTexts[1217] ?? DecodeAndCache(1217, 28132, 13));
        }
        
        /// <summary>
        /// 20, 21 and 14 add up to 55, so 28145 + 55 = 28200, where GetString1221 passes 1.
        /// </summary>
        public static string GetString1218() {
            return (StringTable.CachedTexts[1218] ?? DecodeAndCache(1218, 28145, 20));
        }
        
        public static string GetString1219() {
            return (StringTable.CachedTexts[1219] ?? DecodeAndCache(1219, 28165, 21));
        }
        
        public static string GetString1220() {
            return (StringTable.CachedTexts[1220] ?? DecodeAndCache(1220, 28186, 14));
        }
        
        /// <summary>
        /// GetString1221 passes 1, as GetString1144 does, and 28200 + 1 = 28201 is GetString1222's
        /// second argument.
        /// </summary>
        public static string GetString1221() {
            return (StringTable.CachedTexts[1221] ?? DecodeAndCache(1221, 28200, 1));
        }
        
        public static string GetString1222() {
            return (StringTable.CachedTexts[1222] ?? DecodeAndCache(1222, 28201, 17));
        }
        
        public static string GetString1223() {
            return (StringTable.CachedTexts[1223] ?? DecodeAndCache(1223, 28218, 7));
        }
        
        public static string GetString1224() {
            return (StringTable.CachedTexts[1224] ?? DecodeAndCache(1224, 28225, 7));
        }
        
        public static string GetString1225() {
            return (StringTable.CachedTexts[1225] ?? DecodeAndCache(1225, 28232, 12));
        }
        
        /// <summary>
        /// 8 and then 11 give 28244 and 28252, and then 28263, where the 21, 28, 74 group starts.
        /// </summary>
        public static string GetString1226() {
            return (StringTable.CachedTexts[1226] ?? DecodeAndCache(1226, 28244, 8));
        }
        
        public static string GetString1227() {
            return (StringTable.CachedTexts[1227] ?? DecodeAndCache(1227, 28252, 11));
        }
        
        public static string GetString1228() {
            return (StringTable.CachedTexts[1228] ?? DecodeAndCache(1228, 28263, 21));
        }
        
        /// <summary>
        /// GetString1228 to GetString1230 pass 21, 28 and 74. These three getters cover 123 and
        /// bring the chain from 28263 to 28386.
        /// </summary>
        public static string GetString1229() {
            return (StringTable.CachedTexts[1229] ?? DecodeAndCache(1229, 28284, 28));
        }
        
        public static string GetString1230() {
            return (StringTable.CachedTexts[1230] ?? DecodeAndCache(1230, 28312, 74));
        }
        
        public static string GetString1231() {
            return (StringTable.CachedTexts[1231] ?? DecodeAndCache(1231, 28386, 6));
        }
        
        public static string GetString1232() {
            return (StringTable.CachedTexts[1232] ?? DecodeAndCache(1232, 28392, 7));
        }
        
        /// <summary>
        /// GetString1233 and GetString1234 both pass 8, giving 28399 and 28407, and then 28415 for
        /// GetString1235.
        /// </summary>
        public static string GetString1233() {
            return (StringTable.CachedTexts[1233] ?? DecodeAndCache(1233, 28399, 8));
        }
        
        public static string GetString1234() {
            return (StringTable.CachedTexts[1234] ?? DecodeAndCache(1234, 28407, 8));
        }
        
        public static string GetString1235() {
            return (StringTable.CachedTexts[1235] ?? DecodeAndCache(1235, 28415, 15));
        }
        
        /// <summary>
        /// 9, 9 and 7 give 28430, 28439, 28448 and 28455.
        /// </summary>
        public static string GetString1236() {
            return (StringTable.CachedTexts[1236] ?? DecodeAndCache(1236, 28430, 9));
        }
        
        public static string GetString1237() {
            return (StringTable.CachedTexts[1237] ?? DecodeAndCache(1237, 28439, 9));
        }
        
        public static string GetString1238() {
            return (StringTable.CachedTexts[1238] ?? DecodeAndCache(1238, 28448, 7));
        }
        
        public static string GetString1239() {
            return (StringTable.CachedTexts[1239] ?? DecodeAndCache(1239, 28455, 12));
        }
        
        public static string GetString1240() {
            return (StringTable.CachedTexts[1240] ?? DecodeAndCache(1240, 28467, 11));
        }
        
        /// <summary>
        /// 11 and then 10, 12, 13 and 15 give 28478, 28489, 28499, 28511, 28524 and 28539.
        /// </summary>
        public static string GetString1241() {
            return (StringTable.CachedTexts[1241] ?? DecodeAndCache(1241, 28478, 11));
        }
        
        public static string GetString1242() {
            return (StringTable.CachedTexts[1242] ?? DecodeAndCache(1242, 28489, 10));
        }
        
        public static string GetString1243() {
            return (StringTable.CachedTexts[1243] ?? DecodeAndCache(1243, 28499, 12));
        }
        
        public static string GetString1244() {
            return (StringTable.CachedTexts[1244] ?? DecodeAndCache(1244, 28511, 13));
        }
        
        public static string GetString1245() {
            return (StringTable.CachedTexts[1245] ?? DecodeAndCache(1245, 28524, 15));
        }
        
        public static string GetString1246() {
            return (StringTable.CachedTexts[1246] ?? DecodeAndCache(1246, 28539, 12));
        }
        
        public static string GetString1247() {
            return (StringTable.CachedTexts[1247] ?? DecodeAndCache(1247, 28551, 10));
        }
        
        public static string GetString1248() {
            return (StringTable.CachedTexts[1248] ?? DecodeAndCache(1248, 28561, 11));
        }
        
        /// <summary>
        /// 8, 7 and 7 give 28572, 28580 and 28587, and then 28594 follows with 22.
        /// </summary>
        public static string GetString1249() {
            return (StringTable.CachedTexts[1249] ?? DecodeAndCache(1249, 28572, 8));
        }
        
        public static string GetString1250() {
            return (StringTable.CachedTexts[1250] ?? DecodeAndCache(1250, 28580, 7));
        }
        
        public static string GetString1251() {
            return (StringTable.CachedTexts[1251] ?? DecodeAndCache(1251, 28587, 7));
        }
        
        /// <summary>
        /// 22 and then 20 follow: 28594 + 42 = 28636 for GetString1254.
        /// </summary>
        public static string GetString1252() {
            return (StringTable.CachedTexts[1252] ?? DecodeAndCache(1252, 28594, 22));
        }
        
        public static string GetString1253() {
            return (StringTable.CachedTexts[1253] ?? DecodeAndCache(1253, 28616, 20));
        }
        
        public static string GetString1254() {
            return (StringTable.CachedTexts[1254] ?? DecodeAndCache(1254, 28636, 7));
        }
        
        public static string GetString1255() {
            return (StringTable.CachedTexts[1255] ?? DecodeAndCache(1255, 28643, 10));
        }
        
        /// <summary>
        /// Another pair of 17s at 28653 and 28670 reaches 28687.
        /// </summary>
        public static string GetString1256() {
            return (StringTable.CachedTexts[1256] ?? DecodeAndCache(1256, 28653, 17));
        }
        
        public static string GetString1257() {
            return (StringTable.CachedTexts[1257] ?? DecodeAndCache(1257, 28670, 17));
        }
        
        public static string GetString1258() {
            return (StringTable.CachedTexts[1258] ?? DecodeAndCache(1258, 28687, 8));
        }
        
        public static string GetString1259() {
            return (StringTable.CachedTexts[1259] ?? DecodeAndCache(1259, 28695, 7));
        }
        
        /// <summary>
        /// 8, 12, 7, 15 and 8 give 28702, 28710, 28722, 28729, 28744 and 28752.
        /// </summary>
        public static string GetString1260() {
            return (StringTable.CachedTexts[1260] ?? DecodeAndCache(1260, 28702, 8));
        }
        
        public static string GetString1261() {
            return (StringTable.CachedTexts[1261] ?? DecodeAndCache(1261, 28710, 12));
        }
        
        public static string GetString1262() {
            return (StringTable.CachedTexts[1262] ?? DecodeAndCache(1262, 28722, 7));
        }
        
        public static string GetString1263() {
            return (StringTable.CachedTexts[1263] ?? DecodeAndCache(1263, 28729, 15));
        }
        
        public static string GetString1264() {
            return (StringTable.CachedTexts[1264] ?? DecodeAndCache(1264, 28744, 8));
        }
        
        public static string GetString1265() {
            return (StringTable.CachedTexts[1265] ?? DecodeAndCache(1265, 28752, 9));
        }
        
        public static string GetString1266() {
            return (StringTable.CachedTexts[1266] ?? DecodeAndCache(1266, 28761, 10));
        }
        
        /// <summary>
        /// 17 and then 9 and 13 follow: 28771 + 17 = 28788, then 28797 and 28810.
        /// </summary>
        public static string GetString1267() {
            return (StringTable.CachedTexts[1267] ?? DecodeAndCache(1267, 28771, 17));
        }
        
        public static string GetString1268() {
            return (StringTable.CachedTexts[1268] ?? DecodeAndCache(1268, 28788, 9));
        }
        
        public static string GetString1269() {
            return (StringTable.CachedTexts[1269] ?? DecodeAndCache(1269, 28797, 13));
        }
        
        /// <summary>
        /// GetString1270 and GetString1271 pass 15 each, so 28810 + 30 = 28840.
        /// </summary>
        public static string GetString1270() {
            return (StringTable.CachedTexts[1270] ?? DecodeAndCache(1270, 28810, 15));
        }
        
        public static string GetString1271() {
            return (StringTable.CachedTexts[1271] ?? DecodeAndCache(1271, 28825, 15));
        }
        
        public static string GetString1272() {
            return (StringTable.CachedTexts[1272] ?? DecodeAndCache(1272, 28840, 13));
        }
        
        public static string GetString1273() {
            return (StringTable.CachedTexts[1273] ?? DecodeAndCache(1273, 28853, 11));
        }
        
        public static string GetString1274() {
            return (StringTable.CachedTexts[1274] ?? DecodeAndCache(1274, 28864, 15));
        }
        
        /// <summary>
        /// 13, 6, 10 and then 77 give 28879, 28892, 28898 and 28908.
        /// </summary>
        public static string GetString1275() {
            return (StringTable.CachedTexts[1275] ?? DecodeAndCache(1275, 28879, 13));
        }
        
        public static string GetString1276() {
            return (StringTable.CachedTexts[1276] ?? DecodeAndCache(1276, 28892, 6));
        }
        
        public static string GetString1277() {
            return (StringTable.CachedTexts[1277] ?? DecodeAndCache(1277, 28898, 10));
        }
        
        /// <summary>
        /// 77 is the largest third argument after GetString1169's run, and 28908 + 77 = 28985 for
        /// GetString1279.
        /// </summary>
        public static string GetString1278() {
            return (StringTable.CachedTexts[1278] ?? DecodeAndCache(1278, 28908, 77));
        }
        
        public static string GetString1279() {
            return (StringTable.CachedTexts[1279] ?? DecodeAndCache(1279, 28985, 14));
        }
        
        public static string GetString1280() {
            return (StringTable.CachedTexts[1280] ?? DecodeAndCache(1280, 28999, 16));
        }
        
        /// <summary>
        /// 8, 12, 22 and then 53 give 29015, 29023, 29035 and 29057.
        /// </summary>
        public static string GetString1281() {
            return (StringTable.CachedTexts[1281] ?? DecodeAndCache(1281, 29015, 8));
        }
        
        public static string GetString1282() {
            return (StringTable.CachedTexts[1282] ?? DecodeAndCache(1282, 29023, 12));
        }
        
        public static string GetString1283() {
            return (StringTable.CachedTexts[1283] ?? DecodeAndCache(1283, 29035, 22));
        }
        
        /// <summary>
        /// 53 stands out among short neighbours, and 29057 + 53 = 29110 reaches GetString1285.
        /// </summary>
        public static string GetString1284() {
            return (StringTable.CachedTexts[1284] ?? DecodeAndCache(1284, 29057, 53));
        }
        
        public static string GetString1285() {
            return (StringTable.CachedTexts[1285] ?? DecodeAndCache(1285, 29110, 9));
        }
        
        public static string GetString1286() {
            return (StringTable.CachedTexts[1286] ?? DecodeAndCache(1286, 29119, 11));
        }
        
        /// <summary>
        /// 17, 19, 18 and then 11 give 29130, 29147, 29166 and 29184.
        /// </summary>
        public static string GetString1287() {
            return (StringTable.CachedTexts[1287] ?? DecodeAndCache(1287, 29130, 17));
        }
        
        public static string GetString1288() {
            return (StringTable.CachedTexts[1288] ?? DecodeAndCache(1288, 29147, 19));
        }
        
        public static string GetString1289() {
            return (StringTable.CachedTexts[1289] ?? DecodeAndCache(1289, 29166, 18));
        }
        
        /// <summary>
        /// GetString1290 is the last getter here and closes the chain: 29184 + 11 = 29195, the
        /// second argument a further getter would need to keep it unbroken. From GetString972 on,
        /// the 319 third arguments therefore sum to 29195 − 22778 = 6417.
        /// </summary>
        public static string GetString1290() {
            return (StringTable.CachedTexts[1290] ?? DecodeAndCache(1290, 29184, 11));
        }
    }
}
