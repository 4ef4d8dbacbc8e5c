<?xml version="1.0" encoding="utf-8"?>
<!-- Copies one part (StorageModels, ConceptualModels or Mappings) out of an .edmx file. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:edmx="http://schemas.microsoft.com/ado/2009/11/edmx">
  <xsl:param name="section" />
  <xsl:template match="/">
    <xsl:copy-of select="/edmx:Edmx/edmx:Runtime/*[local-name() = $section]/*" />
  </xsl:template>
</xsl:stylesheet>
