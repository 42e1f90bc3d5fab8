<?xml version="1.0" encoding="utf-8"?>
<!--
  Ctls.xsl : rapport HTML des contrôles standard des RPS (CTLS).
  Entrée : ErrorReportDataSet écrit par WriteXml (TYPE_ERR puis O_RENSA, sans espace de noms).
  Appliqué par frmReportView (XslCompiledTransform) ; une colonne sans valeur est absente du XML.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes" />

  <xsl:key name="type" match="TYPE_ERR" use="Numero" />

  <xsl:template match="/">
    <html>
      <head>
        <title>Contrôles standard des RPS</title>
        <style type="text/css">
          body { font-family: Arial, sans-serif; font-size: 10pt; }
          table { border-collapse: collapse; margin-bottom: 16px; }
          th, td { border: 1px solid #808080; padding: 2px 6px; text-align: left; }
          th { background-color: #D8D8E8; }
        </style>
      </head>
      <body>
        <h1>Contrôles standard des RPS</h1>
        <h2>Totaux par type d'erreur</h2>
        <table>
          <tr>
            <th>Type</th>
            <th>Libellé</th>
            <th>Nombre d'erreurs</th>
          </tr>
          <xsl:for-each select="/ErrorReportDataSet/TYPE_ERR">
            <tr>
              <td><xsl:value-of select="Numero" /></td>
              <td><xsl:value-of select="Libelle" /></td>
              <td><xsl:value-of select="NbTotal" /></td>
            </tr>
          </xsl:for-each>
        </table>
        <h2>Liste des erreurs (<xsl:value-of select="count(/ErrorReportDataSet/O_RENSA)" />)</h2>
        <table>
          <tr>
            <th>N° de séjour</th>
            <th>N° de séquence</th>
            <th>Code erreur</th>
            <th>Libellé</th>
            <th>Type d'erreur</th>
          </tr>
          <xsl:for-each select="/ErrorReportDataSet/O_RENSA">
            <tr>
              <td><xsl:value-of select="NumSejour" /></td>
              <td><xsl:value-of select="NumSequence" /></td>
              <td><xsl:value-of select="CodeErreur" /></td>
              <td><xsl:value-of select="Libelle" /></td>
              <td><xsl:value-of select="key('type', NumeroTypeErreur)/Libelle" /></td>
            </tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
