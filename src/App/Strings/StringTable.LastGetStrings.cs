/*
 * Returns numbered texts from the shared CachedTexts array, falling back to DecodeAndCache when a
 * slot is null. Every getter here reads the slot matching its own name and passes that same index,
 * then two numbers, to DecodeAndCache. The indices run from 1291 to 1459 with no gaps. Each call's
 * second number equals the previous call's second plus third number, so the pairs chain end to end
 * from 29195 up to 31764 plus 4, which is 31768. CachedTexts is the only state these static
 * getters touch directly.
 */
namespace App.Strings
{
internal partial class StringTable
{
/// <summary>
/// The first argument repeats the CachedTexts index, so the slot that is read and the slot named to
/// DecodeAndCache are the same one. For 1291 the pair is 29195 and 11, and 29195 plus 11 gives
/// 29206, the second number used by GetString1292.
/// </summary>
public static string GetString1291() {
// Because of the ?? operator, a non-null slot is returned at once without calling DecodeAndCache.
// Only a null slot reaches that call, and its return value is what the caller receives.
return CachedTexts[1291]?? DecodeAndCache(1291,29195,11);}
public static string GetString1292() {
return CachedTexts[1292]?? DecodeAndCache(1292,29206,35);}
public static string GetString1293() {
return CachedTexts[1293]?? DecodeAndCache(1293,29241,22);}
public static string GetString1294() {
return CachedTexts[1294]?? DecodeAndCache(1294,29263,23);}
public static string GetString1295() {
return CachedTexts[1295]?? DecodeAndCache(1295,29286,17);}
public static string GetString1296() {
// Chain check: 29303 plus 65 gives 29368, the second number in GetString1297. Changing this third
// number without updating the later second numbers would break the chain for every getter after
// this one.
return CachedTexts[1296]?? DecodeAndCache(1296,29303,65);}
public static string GetString1297() {
// At 176, this is the largest third number among these getters. 29368 plus 176 gives 29544, the
// second number in GetString1298.
return CachedTexts[1297]?? DecodeAndCache(1297,29368,176);}
public static string GetString1298() {
return CachedTexts[1298]?? DecodeAndCache(1298,29544,34);}
public static string GetString1299() {
return CachedTexts[1299]?? DecodeAndCache(1299,29578,13);}
public static string GetString1300() {
// 29591 plus 8 gives 29599, which GetString1301 uses as its second number. The chain holds even
// where neighbouring third numbers are close, such as 8 here and 9 next.
return CachedTexts[1300]?? DecodeAndCache(1300,29591,8);}
public static string GetString1301() {
return CachedTexts[1301]?? DecodeAndCache(1301,29599,9);}
public static string GetString1302() {
return CachedTexts[1302]?? DecodeAndCache(1302,29608,14);}
public static string GetString1303() {
return CachedTexts[1303]?? DecodeAndCache(1303,29622,5);}
public static string GetString1304() {
return CachedTexts[1304]?? DecodeAndCache(1304,29627,7);}
public static string GetString1305() {
return CachedTexts[1305]?? DecodeAndCache(1305,29634,8);}
public static string GetString1306() {
return CachedTexts[1306]?? DecodeAndCache(1306,29642,19);}
public static string GetString1307() {
return CachedTexts[1307]?? DecodeAndCache(1307,29661,5);}
public static string GetString1308() {
return CachedTexts[1308]?? DecodeAndCache(1308,29666,6);}
public static string GetString1309() {
return CachedTexts[1309]?? DecodeAndCache(1309,29672,14);}
public static string GetString1310() {
return CachedTexts[1310]?? DecodeAndCache(1310,29686,10);}
public static string GetString1311() {
return CachedTexts[1311]?? DecodeAndCache(1311,29696,11);}
public static string GetString1312() {
return CachedTexts[1312]?? DecodeAndCache(1312,29707,7);}
public static string GetString1313() {
return CachedTexts[1313]?? DecodeAndCache(1313,29714,17);}
public static string GetString1314() {
return CachedTexts[1314]?? DecodeAndCache(1314,29731,5);}
public static string GetString1315() {
return CachedTexts[1315]?? DecodeAndCache(1315,29736,12);}
public static string GetString1316() {
return CachedTexts[1316]?? DecodeAndCache(1316,29748,12);}
public static string GetString1317() {
return CachedTexts[1317]?? DecodeAndCache(1317,29760,13);}
public static string GetString1318() {
return CachedTexts[1318]?? DecodeAndCache(1318,29773,7);}
public static string GetString1319() {
return CachedTexts[1319]?? DecodeAndCache(1319,29780,9);}
public static string GetString1320() {
return CachedTexts[1320]?? DecodeAndCache(1320,29789,9);}
public static string GetString1321() {
return CachedTexts[1321]?? DecodeAndCache(1321,29798,9);}
public static string GetString1322() {
return CachedTexts[1322]?? DecodeAndCache(1322,29807,8);}
public static string GetString1323() {
return CachedTexts[1323]?? DecodeAndCache(1323,29815,11);}
public static string GetString1324() {
return CachedTexts[1324]?? DecodeAndCache(1324,29826,6);}
public static string GetString1325() {
return CachedTexts[1325]?? DecodeAndCache(1325,29832,19);}
public static string GetString1326() {
return CachedTexts[1326]?? DecodeAndCache(1326,29851,14);}
public static string GetString1327() {
return CachedTexts[1327]?? DecodeAndCache(1327,29865,10);}
public static string GetString1328() {
return CachedTexts[1328]?? DecodeAndCache(1328,29875,9);}
public static string GetString1329() {
return CachedTexts[1329]?? DecodeAndCache(1329,29884,40);}
public static string GetString1330() {
return CachedTexts[1330]?? DecodeAndCache(1330,29924,5);}
public static string GetString1331() {
return CachedTexts[1331]?? DecodeAndCache(1331,29929,12);}
public static string GetString1332() {
return CachedTexts[1332]?? DecodeAndCache(1332,29941,20);}
public static string GetString1333() {
return CachedTexts[1333]?? DecodeAndCache(1333,29961,16);}
public static string GetString1334() {
return CachedTexts[1334]?? DecodeAndCache(1334,29977,13);}
public static string GetString1335() {
return CachedTexts[1335]?? DecodeAndCache(1335,29990,10);}
public static string GetString1336() {
// 29990 plus 10, carried from GetString1335, gives the round 30000 used here. Adding 14 then gives
// 30014 for GetString1337.
return CachedTexts[1336]?? DecodeAndCache(1336,30000,14);}
public static string GetString1337() {
return CachedTexts[1337]?? DecodeAndCache(1337,30014,7);}
public static string GetString1338() {
return CachedTexts[1338]?? DecodeAndCache(1338,30021,10);}
public static string GetString1339() {
return CachedTexts[1339]?? DecodeAndCache(1339,30031,8);}
public static string GetString1340() {
return CachedTexts[1340]?? DecodeAndCache(1340,30039,10);}
public static string GetString1341() {
return CachedTexts[1341]?? DecodeAndCache(1341,30049,4);}
public static string GetString1342() {
return CachedTexts[1342]?? DecodeAndCache(1342,30053,9);}
public static string GetString1343() {
return CachedTexts[1343]?? DecodeAndCache(1343,30062,5);}
public static string GetString1344() {
return CachedTexts[1344]?? DecodeAndCache(1344,30067,8);}
public static string GetString1345() {
return CachedTexts[1345]?? DecodeAndCache(1345,30075,5);}
public static string GetString1346() {
return CachedTexts[1346]?? DecodeAndCache(1346,30080,3);}
public static string GetString1347() {
// A third number of 1 still advances the chain by one: 30083 plus 1 gives 30084 for GetString1348.
// No getter here uses 0 as its third number.
return CachedTexts[1347]?? DecodeAndCache(1347,30083,1);}
public static string GetString1348() {
return CachedTexts[1348]?? DecodeAndCache(1348,30084,6);}
public static string GetString1349() {
return CachedTexts[1349]?? DecodeAndCache(1349,30090,3);}
public static string GetString1350() {
return CachedTexts[1350]?? DecodeAndCache(1350,30093,4);}
public static string GetString1351() {
return CachedTexts[1351]?? DecodeAndCache(1351,30097,8);}
public static string GetString1352() {
return CachedTexts[1352]?? DecodeAndCache(1352,30105,5);}
public static string GetString1353() {
return CachedTexts[1353]?? DecodeAndCache(1353,30110,5);}
public static string GetString1354() {
// 2 appears as a third number only here: 30115 plus 2 gives 30117, the second number in
// GetString1355.
return CachedTexts[1354]?? DecodeAndCache(1354,30115,2);}
public static string GetString1355() {
return CachedTexts[1355]?? DecodeAndCache(1355,30117,9);}
public static string GetString1356() {
return CachedTexts[1356]?? DecodeAndCache(1356,30126,6);}
public static string GetString1357() {
return CachedTexts[1357]?? DecodeAndCache(1357,30132,11);}
public static string GetString1358() {
return CachedTexts[1358]?? DecodeAndCache(1358,30143,4);}
public static string GetString1359() {
return CachedTexts[1359]?? DecodeAndCache(1359,30147,8);}
public static string GetString1360() {
// No lock surrounds the read of CachedTexts[1360]. Two threads that both find the slot null will
// each call DecodeAndCache, and each gets the result of its own call.
return CachedTexts[1360]?? DecodeAndCache(1360,30155,8);}
public static string GetString1361() {
return CachedTexts[1361]?? DecodeAndCache(1361,30163,14);}
public static string GetString1362() {
return CachedTexts[1362]?? DecodeAndCache(1362,30177,3);}
public static string GetString1363() {
return CachedTexts[1363]?? DecodeAndCache(1363,30180,8);}
public static string GetString1364() {
return CachedTexts[1364]?? DecodeAndCache(1364,30188,9);}
public static string GetString1365() {
return CachedTexts[1365]?? DecodeAndCache(1365,30197,4);}
public static string GetString1366() {
return CachedTexts[1366]?? DecodeAndCache(1366,30201,5);}
public static string GetString1367() {
return CachedTexts[1367]?? DecodeAndCache(1367,30206,13);}
public static string GetString1368() {
return CachedTexts[1368]?? DecodeAndCache(1368,30219,7);}
public static string GetString1369() {
return CachedTexts[1369]?? DecodeAndCache(1369,30226,3);}
public static string GetString1370() {
return CachedTexts[1370]?? DecodeAndCache(1370,30229,5);}
public static string GetString1371() {
return CachedTexts[1371]?? DecodeAndCache(1371,30234,4);}
public static string GetString1372() {
return CachedTexts[1372]?? DecodeAndCache(1372,30238,5);}
public static string GetString1373() {
return CachedTexts[1373]?? DecodeAndCache(1373,30243,5);}
public static string GetString1374() {
return CachedTexts[1374]?? DecodeAndCache(1374,30248,6);}
public static string GetString1375() {
return CachedTexts[1375]?? DecodeAndCache(1375,30254,4);}
public static string GetString1376() {
return CachedTexts[1376]?? DecodeAndCache(1376,30258,7);}
public static string GetString1377() {
return CachedTexts[1377]?? DecodeAndCache(1377,30265,4);}
public static string GetString1378() {
return CachedTexts[1378]?? DecodeAndCache(1378,30269,4);}
public static string GetString1379() {
return CachedTexts[1379]?? DecodeAndCache(1379,30273,5);}
public static string GetString1380() {
// A third number of 1 again: 30278 plus 1 gives 30279. The next getter starts its 30-wide pair
// there, unlike the short neighbours on either side.
return CachedTexts[1380]?? DecodeAndCache(1380,30278,1);}
public static string GetString1381() {
// 30279 plus 30 gives 30309, the second number in GetString1382.
return CachedTexts[1381]?? DecodeAndCache(1381,30279,30);}
public static string GetString1382() {
return CachedTexts[1382]?? DecodeAndCache(1382,30309,6);}
public static string GetString1383() {
return CachedTexts[1383]?? DecodeAndCache(1383,30315,13);}
public static string GetString1384() {
return CachedTexts[1384]?? DecodeAndCache(1384,30328,8);}
public static string GetString1385() {
return CachedTexts[1385]?? DecodeAndCache(1385,30336,8);}
public static string GetString1386() {
return CachedTexts[1386]?? DecodeAndCache(1386,30344,4);}
public static string GetString1387() {
return CachedTexts[1387]?? DecodeAndCache(1387,30348,4);}
public static string GetString1388() {
// This is the third getter with 1 as its third number, after 1347 and 1380. 30352 plus 1 gives
// 30353 for GetString1389.
return CachedTexts[1388]?? DecodeAndCache(1388,30352,1);}
public static string GetString1389() {
return CachedTexts[1389]?? DecodeAndCache(1389,30353,7);}
public static string GetString1390() {
return CachedTexts[1390]?? DecodeAndCache(1390,30360,8);}
public static string GetString1391() {
return CachedTexts[1391]?? DecodeAndCache(1391,30368,12);}
public static string GetString1392() {
return CachedTexts[1392]?? DecodeAndCache(1392,30380,5);}
public static string GetString1393() {
return CachedTexts[1393]?? DecodeAndCache(1393,30385,11);}
public static string GetString1394() {
return CachedTexts[1394]?? DecodeAndCache(1394,30396,6);}
public static string GetString1395() {
return CachedTexts[1395]?? DecodeAndCache(1395,30402,4);}
public static string GetString1396() {
return CachedTexts[1396]?? DecodeAndCache(1396,30406,9);}
public static string GetString1397() {
return CachedTexts[1397]?? DecodeAndCache(1397,30415,4);}
public static string GetString1398() {
return CachedTexts[1398]?? DecodeAndCache(1398,30419,6);}
public static string GetString1399() {
return CachedTexts[1399]?? DecodeAndCache(1399,30425,3);}
public static string GetString1400() {
return CachedTexts[1400]?? DecodeAndCache(1400,30428,7);}
public static string GetString1401() {
return CachedTexts[1401]?? DecodeAndCache(1401,30435,4);}
public static string GetString1402() {
return CachedTexts[1402]?? DecodeAndCache(1402,30439,14);}
public static string GetString1403() {
return CachedTexts[1403]?? DecodeAndCache(1403,30453,7);}
public static string GetString1404() {
return CachedTexts[1404]?? DecodeAndCache(1404,30460,5);}
public static string GetString1405() {
return CachedTexts[1405]?? DecodeAndCache(1405,30465,6);}
public static string GetString1406() {
return CachedTexts[1406]?? DecodeAndCache(1406,30471,7);}
public static string GetString1407() {
return CachedTexts[1407]?? DecodeAndCache(1407,30478,4);}
public static string GetString1408() {
return CachedTexts[1408]?? DecodeAndCache(1408,30482,4);}
public static string GetString1409() {
return CachedTexts[1409]?? DecodeAndCache(1409,30486,5);}
public static string GetString1410() {
return CachedTexts[1410]?? DecodeAndCache(1410,30491,20);}
public static string GetString1411() {
return CachedTexts[1411]?? DecodeAndCache(1411,30511,5);}
public static string GetString1412() {
// 30516 plus 39 gives 30555 for GetString1413, whose third number of 3 then leads to 30558.
return CachedTexts[1412]?? DecodeAndCache(1412,30516,39);}
public static string GetString1413() {
return CachedTexts[1413]?? DecodeAndCache(1413,30555,3);}
public static string GetString1414() {
return CachedTexts[1414]?? DecodeAndCache(1414,30558,31);}
public static string GetString1415() {
return CachedTexts[1415]?? DecodeAndCache(1415,30589,34);}
public static string GetString1416() {
// 30623 plus 51 gives 30674 for GetString1417. Four getters in a row here carry third numbers
// above 30 (31, 34, 51, 38).
return CachedTexts[1416]?? DecodeAndCache(1416,30623,51);}
public static string GetString1417() {
return CachedTexts[1417]?? DecodeAndCache(1417,30674,38);}
public static string GetString1418() {
return CachedTexts[1418]?? DecodeAndCache(1418,30712,9);}
public static string GetString1419() {
return CachedTexts[1419]?? DecodeAndCache(1419,30721,10);}
public static string GetString1420() {
return CachedTexts[1420]?? DecodeAndCache(1420,30731,14);}
public static string GetString1421() {
return CachedTexts[1421]?? DecodeAndCache(1421,30745,5);}
public static string GetString1422() {
return CachedTexts[1422]?? DecodeAndCache(1422,30750,5);}
public static string GetString1423() {
// 98 and 99 sit back to back: 30755 plus 98 gives 30853 for GetString1424. 30853 plus 99 then
// gives 30952 for GetString1425.
return CachedTexts[1423]?? DecodeAndCache(1423,30755,98);}
public static string GetString1424() {
// This second number, 30853, comes from the previous getter's 30755 plus 98, not from any round
// value.
return CachedTexts[1424]?? DecodeAndCache(1424,30853,99);}
public static string GetString1425() {
return CachedTexts[1425]?? DecodeAndCache(1425,30952,40);}
public static string GetString1426() {
return CachedTexts[1426]?? DecodeAndCache(1426,30992,5);}
public static string GetString1427() {
return CachedTexts[1427]?? DecodeAndCache(1427,30997,8);}
public static string GetString1428() {
return CachedTexts[1428]?? DecodeAndCache(1428,31005,4);}
public static string GetString1429() {
// A third number of 69 appears here and again at GetString1451. 31009 plus 69 gives 31078 for
// GetString1430.
return CachedTexts[1429]?? DecodeAndCache(1429,31009,69);}
public static string GetString1430() {
return CachedTexts[1430]?? DecodeAndCache(1430,31078,18);}
public static string GetString1431() {
return CachedTexts[1431]?? DecodeAndCache(1431,31096,18);}
public static string GetString1432() {
return CachedTexts[1432]?? DecodeAndCache(1432,31114,8);}
public static string GetString1433() {
return CachedTexts[1433]?? DecodeAndCache(1433,31122,26);}
public static string GetString1434() {
// 31148 plus 81 gives 31229, the second number in GetString1435.
return CachedTexts[1434]?? DecodeAndCache(1434,31148,81);}
public static string GetString1435() {
return CachedTexts[1435]?? DecodeAndCache(1435,31229,5);}
public static string GetString1436() {
return CachedTexts[1436]?? DecodeAndCache(1436,31234,6);}
public static string GetString1437() {
return CachedTexts[1437]?? DecodeAndCache(1437,31240,7);}
public static string GetString1438() {
return CachedTexts[1438]?? DecodeAndCache(1438,31247,4);}
public static string GetString1439() {
return CachedTexts[1439]?? DecodeAndCache(1439,31251,12);}
public static string GetString1440() {
// GetString1439 and GetString1440 share the third number 12. Their second numbers, 31251 and
// 31263, still differ by exactly 12, so the pairs do not overlap.
return CachedTexts[1440]?? DecodeAndCache(1440,31263,12);}
public static string GetString1441() {
return CachedTexts[1441]?? DecodeAndCache(1441,31275,5);}
public static string GetString1442() {
return CachedTexts[1442]?? DecodeAndCache(1442,31280,5);}
public static string GetString1443() {
return CachedTexts[1443]?? DecodeAndCache(1443,31285,9);}
public static string GetString1444() {
return CachedTexts[1444]?? DecodeAndCache(1444,31294,7);}
public static string GetString1445() {
return CachedTexts[1445]?? DecodeAndCache(1445,31301,4);}
public static string GetString1446() {
return CachedTexts[1446]?? DecodeAndCache(1446,31305,9);}
public static string GetString1447() {
return CachedTexts[1447]?? DecodeAndCache(1447,31314,10);}
public static string GetString1448() {
return CachedTexts[1448]?? DecodeAndCache(1448,31324,6);}
public static string GetString1449() {
return CachedTexts[1449]?? DecodeAndCache(1449,31330,8);}
public static string GetString1450() {
return CachedTexts[1450]?? DecodeAndCache(1450,31338,8);}
public static string GetString1451() {
// 31346 plus 69 gives 31415 for GetString1452. This matches the third number of GetString1429
// while starting from a different second number.
return CachedTexts[1451]?? DecodeAndCache(1451,31346,69);}
public static string GetString1452() {
return CachedTexts[1452]?? DecodeAndCache(1452,31415,77);}
public static string GetString1453() {
// 31492 plus 79 gives 31571 for GetString1454. That getter's 55 then leads to 31626.
return CachedTexts[1453]?? DecodeAndCache(1453,31492,79);}
public static string GetString1454() {
return CachedTexts[1454]?? DecodeAndCache(1454,31571,55);}
public static string GetString1455() {
return CachedTexts[1455]?? DecodeAndCache(1455,31626,10);}
public static string GetString1456() {
return CachedTexts[1456]?? DecodeAndCache(1456,31636,9);}
public static string GetString1457() {
return CachedTexts[1457]?? DecodeAndCache(1457,31645,8);}
public static string GetString1458() {
// 31653 plus 111 gives 31764, the second number of the final getter.
return CachedTexts[1458]?? DecodeAndCache(1458,31653,111);}
public static string GetString1459() {
// The chain ends here at 31764 plus 4, which is 31768. A getter added after this one would take
// 31768 as its second number to keep the chain. Slot 1459 is the highest index read, so
// CachedTexts needs at least 1460 entries; a shorter array makes these getters throw
// IndexOutOfRangeException.
return CachedTexts[1459]?? DecodeAndCache(1459,31764,4);}
}
}
