<?xml version="1.0" encoding="utf-8"?>
<!--
  Ano.xsl : rapport HTML des anomalies du chaînage des séjours.
  Entrée : AnoDataSet écrit par WriteXml (TYPE_ERREUR puis ERREURS_ANO, sans espace de noms).
  Appliqué par frmReportView (XslCompiledTransform) ; une colonne sans valeur est absente du XML.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes" />

  <xsl:key name="type" match="TYPE_ERREUR" use="NumControl" />

  <xsl:template match="/">
    <html>
      <head>
        <title>Anomalies du chaînage des séjours</title>
        <style type="text/css">
          body { font-family: Arial, sans-serif; font-size: 10pt; }
          table { border-collapse: collapse; margin-bottom: 16px; }
          th, td { border: 1px solid #808080; padding: 2px 6px; text-align: left; }
          th { background-color: #D8D8E8; }
        </style>
      </head>
      <body>
        <h1>Anomalies du chaînage des séjours</h1>
        <h2>Totaux par contrôle</h2>
        <table>
          <tr>
            <th>Contrôle</th>
            <th>Libellé</th>
            <th>Nombre d'erreurs</th>
          </tr>
          <xsl:for-each select="/AnoDataSet/TYPE_ERREUR">
            <tr>
              <td><xsl:value-of select="NumControl" /></td>
              <td><xsl:value-of select="LibType" /></td>
              <td><xsl:value-of select="NbErreur" /></td>
            </tr>
          </xsl:for-each>
        </table>
        <h2>Liste des anomalies (<xsl:value-of select="count(/AnoDataSet/ERREURS_ANO)" />)</h2>
        <table>
          <tr>
            <th>N° de séjour</th>
            <th>N° séquentiel</th>
            <th>Anomalie</th>
            <th>Contrôle</th>
          </tr>
          <xsl:for-each select="/AnoDataSet/ERREURS_ANO">
            <tr>
              <td><xsl:value-of select="NumSejour" /></td>
              <td><xsl:value-of select="NumSequentiel" /></td>
              <td><xsl:value-of select="LibCodeRetour" /></td>
              <td><xsl:value-of select="key('type', NumControl)/LibType" /></td>
            </tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
