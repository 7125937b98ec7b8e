<!-- Public status page of the test Icecast: one block per mount, in the markup the project's Icecast
     client (IceCastServer.GetServerStatusFromHTML) reads. Genre, website and song rows are left out
     when the mount has none, as Icecast's own page does. -->
<xsl:stylesheet xmlns:xsl="http://www.w3.org/1999/XSL/Transform" version="1.0">
<xsl:output method="html" encoding="UTF-8" />
<xsl:template name="row">
<xsl:param name="label" /><xsl:param name="value" />
<xsl:text disable-output-escaping="yes">&lt;tr&gt;&lt;td&gt;</xsl:text><xsl:value-of select="$label" /><xsl:text disable-output-escaping="yes">&lt;/td&gt;&lt;td class='streamdata'&gt;</xsl:text><xsl:value-of select="$value" /><xsl:text disable-output-escaping="yes">&lt;/td&gt;&lt;/tr&gt;
</xsl:text>
</xsl:template>
<xsl:template match="/icestats">
<xsl:text disable-output-escaping="yes">&lt;html&gt;&lt;head&gt;&lt;title&gt;Icecast Status&lt;/title&gt;&lt;/head&gt;&lt;body&gt;
</xsl:text>
<xsl:for-each select="source">
<xsl:text disable-output-escaping="yes">&lt;div class='streamdata'&gt;</xsl:text><xsl:value-of select="@mount" /><xsl:text disable-output-escaping="yes">&lt;/div&gt;&lt;table&gt;
</xsl:text>
<xsl:call-template name="row"><xsl:with-param name="label">Stream Title:</xsl:with-param><xsl:with-param name="value" select="server_name" /></xsl:call-template>
<xsl:call-template name="row"><xsl:with-param name="label">Content Type:</xsl:with-param><xsl:with-param name="value" select="server_type" /></xsl:call-template>
<xsl:call-template name="row"><xsl:with-param name="label">Current Listeners:</xsl:with-param><xsl:with-param name="value" select="listeners" /></xsl:call-template>
<xsl:if test="genre"><xsl:call-template name="row"><xsl:with-param name="label">Content Genre:</xsl:with-param><xsl:with-param name="value" select="genre" /></xsl:call-template></xsl:if>
<xsl:if test="server_url"><xsl:call-template name="row"><xsl:with-param name="label">Content Website:</xsl:with-param><xsl:with-param name="value" select="server_url" /></xsl:call-template></xsl:if>
<xsl:if test="title"><xsl:call-template name="row"><xsl:with-param name="label">Current Song:</xsl:with-param><xsl:with-param name="value" select="title" /></xsl:call-template></xsl:if>
<xsl:text disable-output-escaping="yes">&lt;/table&gt;
</xsl:text>
</xsl:for-each>
<xsl:text disable-output-escaping="yes">&lt;/body&gt;&lt;/html&gt;
</xsl:text>
</xsl:template>
</xsl:stylesheet>
