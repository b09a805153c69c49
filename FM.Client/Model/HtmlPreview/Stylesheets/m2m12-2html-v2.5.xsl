<?xml version="1.0" encoding="utf-8"?>
<!-- Søknad til HELFO as HTML (compiled into XsltResources.m2m122htmlv25). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="funksjoner.xsl"/>

  <!-- The replies, as children of one root element; not passed when there are none. -->
  <xsl:param name="vedlegg" select="/.."/>

  <xsl:template match="/">
    <xsl:call-template name="page">
      <xsl:with-param name="title">Søknad til HELFO</xsl:with-param>
      <xsl:with-param name="replies" select="$vedlegg"/>
      <xsl:with-param name="repliesTitle">Søknadssvar</xsl:with-param>
    </xsl:call-template>
  </xsl:template>
</xsl:stylesheet>
