<?xml version="1.0" encoding="utf-8"?>
<!-- The product wizard's summary page: the product, its version and license types as RTF. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="text" encoding="utf-8"/>
	<xsl:template match="/">
		<xsl:text>{\rtf1\ansi\deff0{\fonttbl{\f0 Microsoft Sans Serif;}}\fs18 </xsl:text>
		<xsl:apply-templates select="//Product"/>
		<xsl:text>}</xsl:text>
	</xsl:template>
	<xsl:template match="Product">
		<xsl:text>{\b Product:} </xsl:text><xsl:value-of select="@Name"/><xsl:text>\par </xsl:text>
		<xsl:text>{\b Description:} </xsl:text><xsl:value-of select="@Description"/><xsl:text>\par </xsl:text>
		<xsl:text>{\b Company:} </xsl:text><xsl:value-of select="@Company"/><xsl:text>\par\par </xsl:text>
		<xsl:apply-templates select="Version"/>
	</xsl:template>
	<xsl:template match="Version">
		<xsl:text>{\b Version:} </xsl:text>
		<xsl:value-of select="concat(@Major, '.', @Minor, '.', @Build, '.', @Revision)"/><xsl:text>\par </xsl:text>
		<xsl:text>{\b Description:} </xsl:text><xsl:value-of select="@Description"/><xsl:text>\par </xsl:text>
		<xsl:text>{\b Default File Name:} </xsl:text><xsl:value-of select="@DefaultFileName"/><xsl:text>\par\par </xsl:text>
		<xsl:text>{\b License Types:}\par </xsl:text>
		<xsl:for-each select=".//LicenseType">
			<xsl:value-of select="@Name"/><xsl:text> - </xsl:text><xsl:value-of select="@Description"/><xsl:text>\par </xsl:text>
		</xsl:for-each>
	</xsl:template>
</xsl:stylesheet>
