<?xml version="1.0" encoding="utf-8"?>
<!-- The DataTable sample: the typed DataSet's FoodSales rows as a chart document, a category a
     year, a series a food, and the values in Data (read the way an XmlDataSource reads them). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="xml" indent="yes"/>
	<xsl:template match="/*">
		<Charts>
			<Chart>
				<Layout Type="Column">
					<Categories>
						<xsl:for-each select="FoodSales"><Category Name="{Year}"/></xsl:for-each>
					</Categories>
					<SeriesList>
						<Series Name="Food1"/><Series Name="Food2"/><Series Name="Food3"/>
					</SeriesList>
				</Layout>
				<Data>
					<xsl:for-each select="FoodSales">
						<Value Category="{Year}" Series="Food1" Value="{Food1}"/>
						<Value Category="{Year}" Series="Food2" Value="{Food2}"/>
						<Value Category="{Year}" Series="Food3" Value="{Food3}"/>
					</xsl:for-each>
				</Data>
			</Chart>
		</Charts>
	</xsl:template>
</xsl:stylesheet>
