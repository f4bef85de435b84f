#!/usr/bin/env python3
"""Makes the Resource class from Resources/ the way Xamarin.Android's build does, around Debian's aapt.

  resgen.py prepare RESOURCES OUTRES CASEMAP
      Copies RESOURCES to OUTRES with lower-case file names (aapt takes only [a-z0-9_.]) and writes
      CASEMAP: "type lowername OriginalName" per file. Files of one type whose names (before the
      extension) differ only in case are one resource: the first is copied, every spelling is kept.
  resgen.py convert AAPTOUT CASEMAP OUTCS NAMESPACE
      Reads the R.java aapt wrote under AAPTOUT and writes OUTCS: NAMESPACE.Resource with Xamarin's
      nested class names and each file resource under its own spelling(s).
"""
import os
import re
import shutil
import sys

# R.java class -> Xamarin class; the rest are capitalised (drawable -> Drawable).
CLASS_NAMES = {"attr": "Attribute", "anim": "Animation", "bool": "Boolean", "dimen": "Dimension"}


def prepare(src, out, casemap):
    if os.path.isdir(out):
        shutil.rmtree(out)
    seen = {}
    for folder in sorted(os.listdir(src)):
        if not os.path.isdir(os.path.join(src, folder)):
            continue
        os.makedirs(os.path.join(out, folder))
        rtype = folder.split("-")[0]
        for name in sorted(os.listdir(os.path.join(src, folder))):
            base = name.split(".")[0]
            key = (rtype, base.lower())
            if rtype != "values":
                seen.setdefault(key, []).append(base)
                if len(seen[key]) > 1:
                    continue
            shutil.copyfile(os.path.join(src, folder, name), os.path.join(out, folder, name.lower()))
    with open(casemap, "w", encoding="utf-8", newline="\n") as f:
        for (rtype, lower), spellings in sorted(seen.items()):
            for spelling in sorted(set(spellings)):
                f.write("%s %s %s\n" % (rtype, lower, spelling))


def convert(aaptout, casemap, outcs, namespace):
    rjava = [os.path.join(d, "R.java") for d, _, files in os.walk(aaptout) if "R.java" in files][0]
    spellings = {}
    for line in open(casemap, encoding="utf-8"):
        rtype, lower, spelling = line.split()
        spellings.setdefault((rtype, lower), []).append(spelling)
    text = open(rjava, encoding="utf-8").read()
    lines = ["namespace %s" % namespace, "{", "    public partial class Resource", "    {"]
    for rtype, body in re.findall(r"public static final class (\w+) \{(.*?)\n    \}", text, re.S):
        cls = CLASS_NAMES.get(rtype, rtype[:1].upper() + rtype[1:])
        lines.append("        public partial class %s" % cls)
        lines.append("        {")
        for kind, name, value in re.findall(r"public static final (int\[\]|int) (\w+)\s*=\s*([^;]*);", body):
            if kind == "int[]":
                values = ", ".join(re.findall(r"0x[0-9a-fA-F]+", value))
                lines.append("            public static int[] %s = new int[] { %s };" % (name, values))
                continue
            for spelling in spellings.get((rtype, name), [name]):
                lines.append("            public const int %s = %s;" % (spelling, value.strip()))
        lines.append("        }")
    lines += ["    }", "}", ""]
    with open(outcs, "w", encoding="utf-8", newline="\n") as f:
        f.write("// Generated at build time by tools/resgen.py from aapt's R.java. Do not edit.\n")
        f.write("\n".join(lines))


if __name__ == "__main__":
    if sys.argv[1] == "prepare":
        prepare(*sys.argv[2:5])
    else:
        convert(*sys.argv[2:6])
