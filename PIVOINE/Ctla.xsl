<?xml version="1.0" encoding="utf-8"?>
<!--
  Ctla.xsl : rapport HTML des contrôles des RPA (CTLA).
  Entrée : dsCtla écrit par WriteXml (TYPE_ERR puis RPA, sans espace de noms).
  Appliqué par frmReportView (XslCompiledTransform) ; une colonne sans valeur est absente du XML.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes" />

  <xsl:key name="type" match="TYPE_ERR" use="Numero" />

  <xsl:template match="/">
    <html>
      <head>
        <title>Contrôles des RPA</title>
        <style type="text/css">
          body { font-family: Arial, sans-serif; font-size: 10pt; }
          table { border-collapse: collapse; margin-bottom: 16px; }
          th, td { border: 1px solid #808080; padding: 2px 6px; text-align: left; }
          th { background-color: #D8D8E8; }
        </style>
      </head>
      <body>
        <h1>Contrôles des RPA</h1>
        <h2>Totaux par type d'erreur</h2>
        <table>
          <tr>
            <th>Type</th>
            <th>Libellé</th>
            <th>Nombre d'erreurs</th>
          </tr>
          <xsl:for-each select="/dsCtla/TYPE_ERR">
            <tr>
              <td><xsl:value-of select="Numero" /></td>
              <td><xsl:value-of select="Libelle" /></td>
              <td><xsl:value-of select="NbTotal" /></td>
            </tr>
          </xsl:for-each>
        </table>
        <h2>Liste des erreurs (<xsl:value-of select="count(/dsCtla/RPA)" />)</h2>
        <table>
          <tr>
            <th>IPP</th>
            <th>Date de l'acte</th>
            <th>Code erreur</th>
            <th>Libellé</th>
            <th>Type d'erreur</th>
          </tr>
          <xsl:for-each select="/dsCtla/RPA">
            <tr>
              <td><xsl:value-of select="Ipp" /></td>
              <td><xsl:value-of select="DateActe" /></td>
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
