<?xml version="1.0" encoding="utf-8"?>
<Playlist xmlns="http://www.dvdforum.org/2005/HDDVDVideo/Playlist" majorVersion="1" minorVersion="0">
  <Configuration>
    <StreamingBuffer size="0" />
  </Configuration>
  <TitleSet timeBase="60fps" defaultLanguage="en" tickBase="30fps">
    <PlaylistApplication id="Menu" language="en" src="file:///dvddisc/ADV_OBJ/manifest.xmf">
      <PlaylistApplicationResource multiplexed="false" size="1024" src="file:///dvddisc/ADV_OBJ/images/fondo-menu.png" />
    </PlaylistApplication>
  </TitleSet>
</Playlist>
