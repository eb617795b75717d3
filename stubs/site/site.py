#!/usr/bin/env python3
"""Stand-in for the news site that the program reads, which can't be had here.

Serves the stories in stories.json in the markup that src/utilities.cs parses: the list pages
(Just In, Popular, Most Commented, Hot Topics and each category, ?page=N), each story's page with
one page of its comments (?commentsPage=N), and a picture for every .jpg address it hands out.
The program reaches it through the http_proxy setting, so a request arrives with the whole
address in its request line; it answers by path and query, for any host.

Usage: python3 site.py PORT   (listens on 127.0.0.1 until killed)
"""
import json
import os
import re
import struct
import sys
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

STORIES_PER_PAGE = 5
COMMENTS_PER_PAGE = 5

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), 'stories.json')) as data:
    STORIES = json.load(data)['stories']

NEWEST_FIRST = sorted(STORIES, key=lambda story: story['date'], reverse=True)

# The list addresses the screens ask for, by their last number: a title and the stories in order.
LISTS = {
    '4112': ('Just In', NEWEST_FIRST),
    '4114': ('Hot Topics', [story for story in NEWEST_FIRST if story['hot']]),
    '4118': ('Popular', sorted(NEWEST_FIRST, key=lambda story: story['views'], reverse=True)),
    '4120': ('Most Commented', sorted(NEWEST_FIRST, key=lambda story: len(story['comments']), reverse=True)),
}


def entities(text):
    """Story and comment text carries & " ' as the entities that the parser decodes."""
    return text.replace('&', '&amp;').replace('"', '&quot;').replace("'", '&#39;')


def shown_date(date):
    return datetime.strptime(date, '%Y-%m-%d %H:%M').strftime('%d %b %Y %H:%M')


def page_of(items, page, size):
    return items[(page - 1) * size:page * size]


def list_page(heading, stories, page, host):
    lines = ['<html>', '<body>', '<div class="innertube">', '<h1>%s</h1>' % heading]
    for number, story in enumerate(page_of(stories, page, STORIES_PER_PAGE)):
        picture = '<img src="http://%s/images/%d.jpg" alt="" />' % (host, story['id'])
        title = '<div class="title">%s</div>' % story['title']
        # The lead story of page 1 has its title and picture lines the other way round.
        if page == 1 and number == 0:
            picture, title = title, picture
        lines += ['<div class="link">%s/%d/story.html</div>' % (story['category'], story['id']),
                  picture,
                  '<div class="category">%s</div>' % story['category'],
                  title,
                  '<div class="description">%s</div>' % story['description'],
                  '<div class="views">%d views</div>' % story['views']]
        # A story nobody has commented on has no comment count line.
        if story['comments']:
            lines.append('<div class="comments">%d comments</div>' % len(story['comments']))
        lines.append('<div class="date">%s</div>' % shown_date(story['date']))
    lines += ['</div>', '<div class="category_pagination">', '</div>', '</body>', '</html>']
    return lines


def story_page(story, comments_page, host):
    lines = ['<html>', '<body>', '<div class="story_date">', shown_date(story['date']),
             '<div class="story_headline2">%s</div>' % story['title'], '<div class="story_text">']
    lines += ['<p>%s</p>' % entities(paragraph) for paragraph in story['text']]
    if story['pictures']:
        lines.append('Click on thumbnails for larger image')
        lines += ['<img src="http://%s/images/%d_%d.jpg" />' % (host, story['id'], number)
                  for number in range(1, story['pictures'] + 1)]
    lines += ['<div class="box_keywords">', '</div>', '<div class="show_comments">']
    for poster, date, text in page_of(story['comments'], comments_page, COMMENTS_PER_PAGE):
        lines += ['<div class="poster">%s</div>' % poster, '<div class="posted">on %s</div>' % date,
                  '<div class="comment">%s</div>' % entities(text)]
    lines += ['</div>', '<div class="comments_pagination">', '</div>', '</body>', '</html>']
    return lines


def picture(story_id, number):
    """A 160x120 24-bit BMP in one colour taken from the story id and picture number."""
    width, height = 160, 120
    colour = bytes(((story_id * 53 + number * 97) % 200 + 30, (story_id * 29 + number * 61) % 200 + 30,
                    (story_id * 71 + number * 37) % 200 + 30))
    row = colour * width
    pixels = row * height
    header = struct.pack('<2sIHHI', b'BM', 54 + len(pixels), 0, 0, 54)
    info = struct.pack('<IiiHHIIiiII', 40, width, height, 1, 24, 0, len(pixels), 2835, 2835, 0, 0)
    return header + info + pixels


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        address = urlsplit(self.path)
        host = address.netloc or self.headers.get('Host', 'localhost')
        query = parse_qs(address.query)
        path = address.path
        by_id = {str(story['id']): story for story in STORIES}

        match = re.search(r'/images/(\d+)(?:_(\d+))?\.jpg$', path)
        if match and match.group(1) in by_id:
            return self.answer(picture(int(match.group(1)), int(match.group(2) or 0)), 'image/bmp')

        match = re.search(r'/(\d+)/story\.html$', path)
        if match and match.group(1) in by_id:
            page = int(query.get('commentsPage', ['1'])[0])
            return self.answer_lines(story_page(by_id[match.group(1)], page, host))

        page = int(query.get('page', ['1'])[0])
        match = re.search(r'/(\d+)(?:/more_stories\.html)?$', path)
        if match and match.group(1) in LISTS:
            heading, stories = LISTS[match.group(1)]
            return self.answer_lines(list_page(heading, stories, page, host))

        # Any other folder address is a category, listed even when it has no stories.
        match = re.search(r'/([a-z_]+)/$', path)
        if match:
            stories = [story for story in NEWEST_FIRST if story['category'] == match.group(1)]
            return self.answer_lines(list_page(match.group(1), stories, page, host))

        self.send_error(404)

    def answer_lines(self, lines):
        # The parser splits fields on CRLF line ends.
        self.answer(('\r\n'.join(lines) + '\r\n').encode('utf-8'), 'text/html; charset=utf-8')

    def answer(self, body, content_type):
        self.send_response(200)
        self.send_header('Content-Type', content_type)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, format, *args):
        pass


if __name__ == '__main__':
    ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
