<!-- Listeners of one mount of the test Icecast as XML, with the element names the project's Icecast
     client (IceCastServer.ParseXml) reads; CONNECTTIME closes each listener. -->
<xsl:stylesheet xmlns:xsl="http://www.w3.org/1999/XSL/Transform" version="1.0">
<xsl:output method="xml" encoding="UTF-8" />
<xsl:template match="/icestats">
<LISTENERS>
<xsl:for-each select="source/listener">
<LISTENER>
<IP><xsl:value-of select="IP" /></IP>
<USERAGENT><xsl:value-of select="UserAgent" /></USERAGENT>
<CONNECTTIME><xsl:value-of select="Connected" /></CONNECTTIME>
</LISTENER>
</xsl:for-each>
</LISTENERS>
</xsl:template>
</xsl:stylesheet>
