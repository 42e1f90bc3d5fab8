#!/usr/bin/env python3
# -*- coding: utf-8 -*-
"""
Fichiers RPS d'essai (format P17 de ConstantesPreli, 1er trimestre 2026, statut DGF).
Ligne RPS : 150 caractères fixes (colonnes de /work/shared/notes/layouts.md) puis NbDiag
diagnostics associés de 8 caractères. FINESS juridique 690780101, géographique 690000880.
Codes CIM-10 et codes postaux pris dans PIVOINE/REF (genere_tables.py).

  RPS_3SEJOURS.txt     trois séjours valides, deux diagnostics associés en tout
  RPS_UTILISATEUR.txt  les trois séjours valides puis une ligne hors période (fin de séquence 2025)
  RPS_REJETS.txt       un séjour valide puis une ligne par contrôle préliminaire qu'elle ne passe pas :
                       longueur, caractère non autorisé, format inconnu, FINESS, hors période
  RPS_FINESS.txt       FINESS juridique faux (690780102), puis FINESS géographique faux (690000881)
  RPS_ANOMALIES.txt    deux séjours qui passent les contrôles préliminaires et le format, avec une
                       anomalie chacun : début de séquence avant l'entrée (103), date de sortie
                       invalide 31/02/2026 (12.1)
Lancer : python3 genere_rps.py
"""
import os

ICI = os.path.dirname(os.path.abspath(__file__))


def rps(ipp, naiss, sexe, cp, nosej, entree, sortie, debseq, finseq, dp, diags, jours,
        ej="690780101", geo="690000880", fmt="P17"):
    # Séjour en cours (sans date de sortie) : mode de sortie et destination vides ;
    # sinon sortie vers le domicile (8), destination structure médico-sociale (7).
    modsor, dest = ("8", "7") if sortie.strip() else (" ", " ")
    champs = [
        (ej, 9), (geo, 9), (fmt, 3), (ipp, 20), (naiss, 8), (sexe, 1),
        (cp, 5), ("01", 2), (nosej, 20), (entree, 8), ("8", 1), (" ", 1), (sortie, 8),
        (modsor, 1), (dest, 1), ("1001", 4), ("69G01", 5), ("1", 1), ("0", 1), (debseq, 8),
        (finseq, 8), (jours, 3), ("000", 3), ("000", 3), ("123412", 6), ("0", 1),
        (dp.ljust(8), 8), ("%02d" % len(diags), 2),
    ]
    ligne = ""
    for valeur, taille in champs:
        assert len(valeur) == taille, (valeur, taille)
        ligne += valeur
    assert len(ligne) == 150
    return ligne + "".join(d.ljust(8) for d in diags)


BONS = [
    rps("00000000000000412345", "12031975", "1", "69003", "00000000002026000101",
        "05012026", "20012026", "05012026", "20012026", "F321", ["F410"], "016"),
    rps("00000000000000412346", "30081988", "2", "75013", "00000000002026000102",
        "02022026", "        ", "02022026", "31032026", "F200", ["F100"], "058"),
    rps("00000000000000412347", "01071960", "1", "13008", "00000000002026000103",
        "10032026", "25032026", "10032026", "25032026", "F329", [], "016"),
]

# Fin de séquence au 31/12/2025 : hors de la période 01/01/2026 - 31/03/2026.
HORS_PERIODE = rps("00000000000000412348", "15111970", "2", "59000", "00000000002025000999",
                   "01122025", "31122025", "01122025", "31122025", "F410", [], "031")


REJETS = [
    BONS[0],
    BONS[2][:149],
    BONS[0].replace("00000000000000412345", "0000000000000041234-"),
    BONS[0].replace("P17", "P99"),
    rps("00000000000000412345", "12031975", "1", "69003", "00000000002026000101",
        "05012026", "20012026", "05012026", "20012026", "F321", ["F410"], "016", ej="690780102"),
    HORS_PERIODE,
]

FINESS = [
    rps("00000000000000412345", "12031975", "1", "69003", "00000000002026000101",
        "05012026", "20012026", "05012026", "20012026", "F321", ["F410"], "016", ej="690780102"),
    rps("00000000000000412346", "30081988", "2", "75013", "00000000002026000102",
        "02022026", "        ", "02022026", "31032026", "F200", ["F100"], "058", geo="690000881"),
]

ANOMALIES = [
    rps("00000000000000412351", "04041982", "2", "33000", "00000000002026000201",
        "05012026", "20012026", "03012026", "20012026", "F320", [], "016"),
    rps("00000000000000412352", "22061999", "1", "31000", "00000000002026000202",
        "10022026", "31022026", "10022026", "27022026", "F410", [], "018"),
]


def ecrire(nom, lignes):
    with open(os.path.join(ICI, nom), "w", newline="\r\n") as f:
        for l in lignes:
            f.write(l + "\n")


if __name__ == "__main__":
    ecrire("RPS_3SEJOURS.txt", BONS)
    ecrire("RPS_UTILISATEUR.txt", BONS + [HORS_PERIODE])
    ecrire("RPS_REJETS.txt", REJETS)
    ecrire("RPS_FINESS.txt", FINESS)
    ecrire("RPS_ANOMALIES.txt", ANOMALIES)
