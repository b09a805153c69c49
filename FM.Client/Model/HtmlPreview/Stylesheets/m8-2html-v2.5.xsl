<?xml version="1.0" encoding="utf-8"?>
<!-- Utleveringsrapport as HTML (compiled into XsltResources.m82htmlv25). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="funksjoner.xsl"/>

  <xsl:template match="/">
    <xsl:call-template name="page">
      <xsl:with-param name="title">Utleveringsrapport</xsl:with-param>
    </xsl:call-template>
  </xsl:template>
</xsl:stylesheet>
