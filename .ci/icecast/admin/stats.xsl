<!-- Admin statistics of the test Icecast as XML, with the element names the project's Icecast client
     (IceCastServer.ParseXml) reads. -->
<xsl:stylesheet xmlns:xsl="http://www.w3.org/1999/XSL/Transform" version="1.0">
<xsl:output method="xml" encoding="UTF-8" />
<xsl:template match="/icestats">
<ICESTATS>
<xsl:for-each select="source">
<SOURCE>
<SERVER-NAME><xsl:value-of select="server_name" /></SERVER-NAME>
<SERVER-DESCRIPTION><xsl:value-of select="server_description" /></SERVER-DESCRIPTION>
<SERVER-GENRE><xsl:value-of select="genre" /></SERVER-GENRE>
<SERVER-TYPE><xsl:value-of select="server_type" /></SERVER-TYPE>
<SERVER-START><xsl:value-of select="stream_start" /></SERVER-START>
<SERVER-BITRATE><xsl:value-of select="bitrate" /></SERVER-BITRATE>
<SERVER-URL><xsl:value-of select="server_url" /></SERVER-URL>
<xsl:if test="number(max_listeners) = number(max_listeners)"><MAX-LISTENERS><xsl:value-of select="max_listeners" /></MAX-LISTENERS></xsl:if>
<SOURCE-IP><xsl:value-of select="source_ip" /></SOURCE-IP>
<CONTENT-TYPE><xsl:value-of select="server_type" /></CONTENT-TYPE>
<CONNECTED><xsl:value-of select="stream_start" /></CONNECTED>
<CLIENTS><xsl:value-of select="listeners" /></CLIENTS>
<LISTENERS><xsl:value-of select="listeners" /></LISTENERS>
<LISTENER-PEAK><xsl:value-of select="listener_peak" /></LISTENER-PEAK>
<YP-CURRENT-SONG><xsl:value-of select="title" /></YP-CURRENT-SONG>
<LISTENERURL><xsl:value-of select="listenurl" /></LISTENERURL>
</SOURCE>
</xsl:for-each>
</ICESTATS>
</xsl:template>
</xsl:stylesheet>
