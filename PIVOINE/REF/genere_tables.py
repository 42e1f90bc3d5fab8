#!/usr/bin/env python3
# -*- coding: utf-8 -*-
"""
Génère les tables binaires de référence de PIVOINE dans le dossier de ce script :
  cim10.txt                 lue par CustomFunction.ExistDiag (SERVICE/CustomFunction.cs)
  QUATEVIA_REFCODEGEO.ANO   lue par CodeGeo.CodePost2CodeGeo (code postal -> code géographique)
  depcom.dat                même table, lue par PsyAnonymiser.Verif_CP (contrôle du code postal)
Usage : python3 genere_tables.py
"""
import os
import struct

ICI = os.path.dirname(os.path.abspath(__file__))

# ---------------------------------------------------------------------------
# cim10.txt
# ---------------------------------------------------------------------------
# Codes CIM-10 retenus, sans point, tels qu'écrits dans les RPS/RPA.
CIM10 = [
    # Psychiatrie (chapitre V)
    "F03", "F050", "F059", "F100", "F102", "F103", "F105", "F110", "F120", "F122", "F190",
    "F200", "F201", "F202", "F203", "F205", "F206", "F209", "F21", "F220", "F230",
    "F250", "F251", "F259", "F29", "F300", "F310", "F311", "F312", "F313", "F314", "F315",
    "F320", "F321", "F322", "F323", "F329", "F330", "F331", "F332", "F339", "F340", "F341",
    "F400", "F401", "F410", "F411", "F412", "F419", "F420", "F430", "F431", "F432", "F450",
    "F500", "F502", "F600", "F601", "F602", "F603", "F607", "F609", "F700", "F840", "F845",
    "F900", "F913", "F99",
    # Somatique et facteurs influant sur l'état de santé
    "E119", "E660", "G309", "G409", "I10", "I219", "J189", "J449", "K359", "N390", "R509",
    "S0600", "S7200", "T424", "T510", "X619", "Z000", "Z046", "Z630", "Z915",
]


def _pos_cim(c):
    """Valeur d'une position 4 à 6 : vide 0, chiffres 1 à 10, '*' 11 (voir CustomFunction.lecture_Index)."""
    if c == " ":
        return 0
    if c == "*":
        return 11
    return ord(c) - ord("0") + 1


def cim10(chemin):
    """
    En-tête de 32 octets (26 caractères ASCII, 1 octet, nombre de titres, 4 octets),
    les titres (32 octets chacun), l'index des 2600 catégories A00..Z99 (2 octets grand-boutiste :
    nombre cumulé de codes jusqu'à la fin de la catégorie), puis 2 octets par code, groupés par
    catégorie dans l'ordre de l'index : positions 4, 5 et 6 codées p4*132 + p5*11 + p6.
    """
    par_cat = {}
    for code in CIM10:
        par_cat.setdefault(code[:3], []).append(code[3:].ljust(3))
    titres = [b"DIAG    " + b"00" * 5]
    nb_codes = len(CIM10)
    debut_index = 32 + 32 * len(titres)
    debut_codes = debut_index + 2600 * 2
    octets = bytearray()
    octets += b"CIM10FR " + b"01" + b"01" + b"20" + b"25" + b"01" + b"PIVOINE "
    octets += bytes([0, len(titres), 0, 0, 0, 0])
    for t in titres:
        octets += t + struct.pack(">IIH", debut_index, debut_codes, nb_codes) + bytes(4)
    assert len(octets) == debut_index
    cumul = 0
    codes = bytearray()
    for i in range(26):
        for j in range(10):
            for k in range(10):
                cat = chr(65 + i) + str(j) + str(k)
                suites = sorted(set(par_cat.get(cat, [])))
                for s in suites:
                    codes += struct.pack(">H", _pos_cim(s[0]) * 132 + _pos_cim(s[1]) * 11 + _pos_cim(s[2]))
                cumul += len(suites)
                octets += struct.pack(">H", cumul)
    octets += codes
    with open(chemin, "wb") as f:
        f.write(octets)


# ---------------------------------------------------------------------------
# QUATEVIA_REFCODEGEO.ANO et depcom.dat
# ---------------------------------------------------------------------------
# Code postal -> code géographique PMSI (Corse : 2A/2B suivi des 3 derniers chiffres).
CODES_GEO = {
    "75001": "75001", "75002": "75002", "75008": "75008", "75013": "75013", "75015": "75015",
    "13001": "13001", "13008": "13008", "69001": "69001", "69003": "69003",
    "20000": "2A000", "20090": "2A090", "20200": "2B200", "20600": "2B600",
    "97400": "97400", "97410": "97410", "59000": "59000", "59800": "59800",
    "33000": "33000", "31000": "31000", "67000": "67000", "06000": "06000", "44000": "44000",
}
# Alphabets de CodeGeo.EncodeGeoCode (chaînes 43786..43946 de Patcher.CodeGeo.cs) et diviseurs
ALPHABETS = ["0123456789ABCDEFGH", "0123456789ABCDEFGHI", "0123456789ABCDEFG",
             "0123456789ABCDEFGH", "0123456789ABCDEFGH"]
DIVISEURS = [25289, 1331, 121, 11, 1]
NB_INDEX = 1020


def _rang_prefixe(cp):
    """Rang de l'index d'un code postal, calculé comme CodeGeo.CodePost2CodeGeo."""
    if cp[:2] >= "97":
        return int(cp[:3]) + 20
    if cp[:2] == "2A":
        return int("97" + cp[2])
    if cp[:2] == "2B":
        return int("98" + cp[2])
    return int(cp[:3])


def _valeur_geo(code):
    """Valeur de 24 bits que CodeGeo.EncodeGeoCode retransforme en ce code géographique."""
    v = 0
    for i, c in enumerate(code):
        n = ALPHABETS[i].index(c)
        assert i < 2 or n < 11
        v += n * DIVISEURS[i]
    return v


def codegeo(chemin):
    """
    En-tête de 64 octets (texte ASCII complété d'espaces), index de 1020 entrées de 2 octets
    grand-boutiste (entrée r-1 : rang du premier enregistrement du préfixe r, entrée r : rang
    suivant le dernier), puis enregistrements de 4 octets : 2 derniers chiffres du code postal
    (1 octet), valeur du code géographique (3 octets grand-boutiste).
    """
    par_rang = {}
    for cp in sorted(CODES_GEO):
        par_rang.setdefault(_rang_prefixe(cp), []).append(cp)
    octets = bytearray(b"QUATEVIA REFCODEGEO - CODE POSTAL VERS CODE GEOGRAPHIQUE PMSI".ljust(64))
    index = [0] * NB_INDEX
    enreg = bytearray()
    n = 0
    for r in range(1, NB_INDEX):
        for cp in par_rang.get(r, []):
            v = _valeur_geo(CODES_GEO[cp])
            enreg += bytes([int(cp[3:5]), (v >> 16) & 0xFF, (v >> 8) & 0xFF, v & 0xFF])
            n += 1
        index[r] = n
    for e in index:
        octets += struct.pack(">H", e)
    octets += enreg
    with open(chemin, "wb") as f:
        f.write(octets)


if __name__ == "__main__":
    cim10(os.path.join(ICI, "cim10.txt"))
    codegeo(os.path.join(ICI, "QUATEVIA_REFCODEGEO.ANO"))
    codegeo(os.path.join(ICI, "depcom.dat"))
