<?xml version="1.0" encoding="utf-8"?>
<!--
  The part every HTML preview shares: a message as a simple HTML page. Each element with child elements
  is a section headed by its name; each element without is a line "name: value". A coded value shows its
  DN with its V in brackets; a quantity its V and U.
  Children are selected as node()[self::*] rather than *: the replies come as an XDocument's navigator,
  on which Mono's XNodeNavigator fails at the * step.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">

  <!-- The page: the message's type (MsgInfo/Type/@DN) as heading, else the title given; then the
       message; then the replies given, under their own heading. -->
  <xsl:template name="page">
    <xsl:param name="title"/>
    <xsl:param name="replies" select="/.."/>
    <xsl:param name="repliesTitle"/>
    <xsl:variable name="heading">
      <xsl:choose>
        <xsl:when test="/*/*[local-name() = 'MsgInfo']/*[local-name() = 'Type']/@DN">
          <xsl:value-of select="/*/*[local-name() = 'MsgInfo']/*[local-name() = 'Type']/@DN"/>
        </xsl:when>
        <xsl:otherwise>
          <xsl:value-of select="$title"/>
        </xsl:otherwise>
      </xsl:choose>
    </xsl:variable>
    <html>
      <head>
        <meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
        <title><xsl:value-of select="$heading"/></title>
      </head>
      <body>
        <h1><xsl:value-of select="$heading"/></h1>
        <xsl:apply-templates select="/*" mode="message"/>
        <xsl:if test="$replies">
          <h2><xsl:value-of select="$repliesTitle"/></h2>
          <xsl:apply-templates select="$replies/node()[self::*]/node()[self::*]" mode="message"/>
        </xsl:if>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="*" mode="message">
    <div>
      <h3><xsl:value-of select="local-name()"/></h3>
      <xsl:apply-templates select="node()[self::*]" mode="message"/>
    </div>
  </xsl:template>

  <xsl:template match="*[not(node()[self::*])]" mode="message">
    <div>
      <b><xsl:value-of select="local-name()"/></b>
      <xsl:text>: </xsl:text>
      <xsl:choose>
        <xsl:when test="@DN">
          <xsl:value-of select="@DN"/>
          <xsl:if test="@V">
            <xsl:value-of select="concat(' (', @V, ')')"/>
          </xsl:if>
        </xsl:when>
        <xsl:otherwise>
          <xsl:value-of select="normalize-space(concat(., ' ', @V, ' ', @U))"/>
        </xsl:otherwise>
      </xsl:choose>
    </div>
  </xsl:template>

</xsl:stylesheet>
