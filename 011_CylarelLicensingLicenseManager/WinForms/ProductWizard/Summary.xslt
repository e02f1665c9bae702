<?xml version="1.0" encoding="utf-8"?>
<!-- The product wizard's last page: the new product as RTF (FinishView shows it in a RichTextBox). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text" />
  <xsl:template match="/">
    <xsl:text>{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs20 </xsl:text>
    <xsl:for-each select="//Product">
      <xsl:value-of select="concat('\b Product:\b0  ', @Name, ' (', @Company, ')\par ')" />
      <xsl:for-each select="Version">
        <xsl:value-of select="concat('\b Version:\b0  ', @Major, '.', @Minor, '.', @Build, '.', @Revision, '\par ')" />
        <xsl:text>\b License types:\b0\par </xsl:text>
        <xsl:for-each select="LicenseTypes/LicenseType">
          <xsl:value-of select="concat('  ', @Name, ' - ', @Description, '\par ')" />
        </xsl:for-each>
      </xsl:for-each>
    </xsl:for-each>
    <xsl:text>}</xsl:text>
  </xsl:template>
</xsl:stylesheet>
