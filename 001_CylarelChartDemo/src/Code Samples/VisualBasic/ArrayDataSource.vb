' Four categories of three series, one empty point
Dim oData(3, 2) As Double
Dim oRandomGenerator As New Random()
For icount As Integer = 0 To 3
    For jcount As Integer = 0 To 2
        ''' <summary>
        ''' NextDouble returns values from 0 up to but not including 1, so each value falls in [0,
        ''' 30).
        ''' </summary>
        oData(icount, jcount) = 30 * oRandomGenerator.NextDouble()
    Next
Next
''' <summary>
''' NaN makes row 2, column 1 the single empty point.
''' </summary>
oData(2, 1) = Double.NaN

Dim oDataSource As IChartDataSource = New ArrayDataSource(oData, DataOrientation.SeriesPerColumn)
chartControl.Charts(0).LoadData(oDataSource, False, True)
chartControl.Draw()
