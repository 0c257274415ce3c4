[playlist]
NumberOfEntries=2
file1=http://localhost:44381/radio/zloteprzeboje.mp3?jakosc=128
Title1=Złote Przeboje
File2=http://localhost:44381/radio/zloteprzeboje2.mp3
Title2=Złote Przeboje
Version=2
