<?xml version="1.0" encoding="utf-8"?>
<!--
	Lifts a VehiclePackages file to the current format version: copies everything and sets the
	Version of every VehiclePackage (added as first child where it is missing).
	The number must be VehiclePackage.CurrentVersion.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="xml" indent="yes" encoding="utf-8"/>

	<xsl:variable name="currentVersion">2</xsl:variable>

	<xsl:template match="@*|node()">
		<xsl:copy>
			<xsl:apply-templates select="@*|node()"/>
		</xsl:copy>
	</xsl:template>

	<xsl:template match="VehiclePackage">
		<xsl:copy>
			<xsl:apply-templates select="@*"/>
			<Version><xsl:value-of select="$currentVersion"/></Version>
			<xsl:apply-templates select="node()[not(self::Version)]"/>
		</xsl:copy>
	</xsl:template>
</xsl:stylesheet>
