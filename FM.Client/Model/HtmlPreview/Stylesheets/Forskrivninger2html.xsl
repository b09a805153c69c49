<?xml version="1.0" encoding="utf-8"?>
<!-- Forskrivninger til signering as HTML (compiled into XsltResources.Forskrivninger2html). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="funksjoner.xsl"/>

  <xsl:template match="/">
    <xsl:call-template name="page">
      <xsl:with-param name="title">Forskrivninger til signering</xsl:with-param>
    </xsl:call-template>
  </xsl:template>
</xsl:stylesheet>
