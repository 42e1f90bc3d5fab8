#!/usr/bin/env python3
# Données du chaînage (tests/Donnees/chainage) : python3 genere.py
# RPS : 3 séjours (le premier en deux séquences), 1er trimestre 2025, format P17.
# ANO-HOSP : 135 caractères, signature MagicSign_8 (MD5 UTF-8, 8 hexa majuscules) du texte
# à partir de la colonne 16, écrite en colonnes 8 à 15.
import hashlib

EJ, GEO = "750000015", "750000023"


def rps(nosej, ipp, naiss, sexe, cp, entree, sortie, debseq, finseq, dp, das):
    fixe = (EJ + GEO + "P17" + ipp.ljust(20) + naiss + sexe + cp + "01" + nosej.ljust(20)
            + entree + "8" + " " + sortie + "8" + " " + "0101" + "75G01" + "1" + "0"
            + debseq + finseq + "%03d" % 0 + "000" + "000" + "111111" + "0"
            + dp.ljust(8) + "%02d" % len(das))
    assert len(fixe) == 150, len(fixe)
    return fixe + "".join(d.ljust(8) for d in das)


def signe(contenu):
    return hashlib.md5(contenu.encode("utf-8")).hexdigest()[:8].upper()


def ano(rang, noano, idadmin, donnees, signature=None):
    contenu = "0000" + noano.ljust(17) + idadmin.ljust(20) + donnees.ljust(78)
    ligne = "%08d" % rang + (signature or signe(contenu)) + contenu
    assert len(ligne) == 135, len(ligne)
    return ligne


def ecrire(nom, lignes):
    with open(nom, "w", encoding="utf-8", newline="\r\n") as f:
        f.write("\n".join(lignes) + "\n")


S1 = ("2025000101", "00000000000000012345", "12041978", "1", "75013")
S2 = ("2025000102", "00000000000000023456", "03091985", "2", "13008")
S3 = ("2025000103", "00000000000000034567", "27111962", "1", "69003")

sejours = [
    rps(*S1, "06012025", "24022025", "06012025", "31012025", "F200", ["F101"]),
    rps(*S1, "06012025", "24022025", "01022025", "24022025", "F200", []),
    rps(*S2, "13012025", "07022025", "13012025", "07022025", "F321", ["F410", "F100"]),
    rps(*S3, "03032025", "21032025", "03032025", "21032025", "F310", []),
]
ecrire("rps.txt", sejours)

ecrire("hosp_pmsi.txt", [s[0].ljust(20) + s[0].ljust(20) for s in (S1, S2, S3)])

# Le troisième patient : ligne modifiée après signature (signature d'un autre contenu) -> rejetée.
ecrire("ano_hosp.txt", [
    ano(1, "7F3A9C21B4E8D0516", S1[0], "06012025" + S1[2] + S1[3]),
    ano(2, "2C81E07D95A4F3B62", S2[0], "13012025" + S2[2] + S2[3]),
    ano(3, "B05D4E19A7C2F8837", S3[0], "03032025" + S3[2] + S3[3], signature=signe("contenu d'origine")),
])

# Erreurs de chaînage : le séjour 1 déclaré avec deux dates d'entrée.
ecrire("rps_deux_dates.txt", [
    sejours[0],
    rps(*S1, "01022025", "24022025", "01022025", "24022025", "F200", []),
    sejours[2],
])
