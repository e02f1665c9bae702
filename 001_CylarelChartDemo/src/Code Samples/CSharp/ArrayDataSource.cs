// Four categories of three series, one empty point
double[,] oData = new double[4, 3];
Random oRandomGenerator = new Random();
// Each value is random, from 0 up to but not including 30.
for (int icount = 0; icount < 4; icount++)
    for (int jcount = 0; jcount < 3; jcount++)
        oData[icount, jcount] = 30 * oRandomGenerator.NextDouble();
// NaN marks the empty point: the third category's second series, as SeriesPerColumn reads the
// array.
oData[2, 1] = Double.NaN;

IChartDataSource oDataSource = new ArrayDataSource(oData, DataOrientation.SeriesPerColumn);
chartControl.Charts[0].LoadData(oDataSource, false, true);
chartControl.Draw();
